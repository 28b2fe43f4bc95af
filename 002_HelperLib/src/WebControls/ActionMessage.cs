#pragma warning disable 1591
namespace HelperLib.WebControls
{
    using HelperLib.Conversion;
    using System;
    using System.ComponentModel;
    using System.Web.UI.WebControls;

    /// <summary>
    /// Displays error message, sucess message.
    /// </summary>
    [DefaultProperty("Text")]
	public class ActionMessage : HiddenField {
        public enum fadeStyleEnum
        {
            Blur, Blinds, CheckerBoard, RandomDissolve 
        }

        string _ErrMsg;
        string _SuccessMsg;
        string _ErrCss;
        string _SuccessCss;
        int _offsetTop;
        int _FadeOut = 8500;
        fadeStyleEnum _FadeOutStyle = fadeStyleEnum.RandomDissolve;
        string _InnerScript = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
		public ActionMessage()
		{
            this.Load += delegate(object sender, EventArgs e) {
                string s1 = Page.ClientScript.GetWebResourceUrl(this.GetType(), ar.ix(898147714));
                string s2 = Page.ClientScript.GetWebResourceUrl(this.GetType(), ar.ix(898147927));
                Page.ClientScript.RegisterClientScriptInclude(ar.ix(898147714), s1);
                Page.ClientScript.RegisterClientScriptBlock(GetType(), ar.ix(898147927), ar.ix(898147486) + s2 + ar.ix(898147877));
            };
            this.PreRender += new EventHandler(ActionMessage_PreRender);
		}

        /// <summary>
        /// Gets and sets error message
        /// </summary>
        [Category("Appearance")]
        [Description("Error Message")]
        [DefaultValue("")]
        public string ErrorMessage
        {
            get
            {
                return this._ErrMsg;
            }
            set
            {
                this._ErrMsg = value;
            }
        }

        /// <summary>
        /// Gets and sets Success Message
        /// </summary>
        [Category("Appearance")]
        [Description("Success Message")]
        [DefaultValue("")]
        public string SuccessMessage
        {
            get
            {
                return _SuccessMsg;
            }
            set
            {
                _SuccessMsg = value;
            }
        }

        /// <summary>
        /// Gets and sets success message css
        /// </summary>
        [Category("Appearance")]
        [Description("Success Css")]
        [DefaultValue("")]
        public string SuccessCss
        {
            get
            {
                return _SuccessCss;
            }
            set
            {
                _SuccessCss = value;
            }
        }

        /// <summary>
        /// Gets and sets, Error message Css
        /// </summary>
        [Category("Appearance")]
        [Description("Error Css")]
        [DefaultValue("")]
        public string ErrorCss
        {
            get
            {
                return _ErrCss;
            }
            set
            {
                _ErrCss = value;
            }
        }

        /// <summary>
        /// Gets and sets, Milliseconds to wait after which message should fadeout.
        /// </summary>
        [Category("Appearance")]
        [Description("Time in millisec after which message fades out")]
        public int FadeOut
        {
            get
            {
                return _FadeOut;
            }
            set
            {
                _FadeOut = value;
            }
        }

        /// <summary>
        /// Fadeout animation style
        /// </summary>
        [Category("Appearance")]
        [Description("Fadeout style")]
        public fadeStyleEnum FadeOutStyle
        {
            get {
                return _FadeOutStyle;
            }
            set {
                _FadeOutStyle = value;
            }
        }

        /// <summary>
        /// Gets and sets, Positional offset from top
        /// </summary>
        [Category("Appearance")]
        [Description("Offset Top")]
        public int OffsetTop
        {
            get
            {
                return _offsetTop;
            }
            set
            {
                _offsetTop = value;
            }
        }

        /// <summary>
        /// Renders output
        /// </summary>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
        {
            writer.Write(ar.ix(898147849) + Value + ar.ix(898148063) + this.UniqueID + ar.ix(898148046) + this.ClientID + ar.ix(898148019));
        }

        void ActionMessage_PreRender(object sender, EventArgs e)
        {
            if (_InnerScript != string.Empty)
            {
                string newstr = ar.ix(898148000) + _InnerScript + ar.ix(898147993) + this.ClientID + ar.ix(898147970) + FadeOut + ar.ix(898147993) + _FadeOutStyle + ar.ix(898147979) + OffsetTop.ToString() + ar.ix(898148221);
                Value = newstr;
            }
            else {
                Value = string.Empty;
            }
        }

        /// <summary>
        /// Shows error message with default error css
        /// </summary>
        public void ShowError()
        {
            _InnerScript = ar.ix(898168146) + C.JSEncode(ErrorMessage).Trim('"') + ar.ix(898147979) + ErrorCss + ar.ix(898168146);
        }

        /// <summary>
        /// Shows specified error message and css
        /// </summary>
        public void ShowError(string error, string css)
        {
            _InnerScript = ar.ix(898168146) + C.JSEncode(error).Trim('"') + ar.ix(898147979) + css + ar.ix(898168146);
        }

        /// <summary>
        /// Shows specified error message with default css
        /// </summary>
        public void ShowError(string error)
        {
            _InnerScript = ar.ix(898168146) + C.JSEncode(error).Trim('"') + ar.ix(898147979) + ErrorCss + ar.ix(898168146);
        }

        /// <summary>
        /// Shows success message with default css
        /// </summary>
        public void ShowSuccess()
        {
            _InnerScript = ar.ix(898168146) + C.JSEncode(SuccessMessage).Trim('"') + ar.ix(898147979) + _SuccessCss + ar.ix(898168146);
        }

        /// <summary>
        /// Shows specified sucess message and css
        /// </summary>
        public void ShowSuccess(string success, string css)
        {
            _InnerScript = ar.ix(898168146) + C.JSEncode(success).Trim('"') + ar.ix(898147979) + css + ar.ix(898168146);
        }

        /// <summary>
        /// Shows specified success message with default success message css
        /// </summary>
        public void ShowSuccess(string success)
        {
            _InnerScript = ar.ix(898168146) + C.JSEncode(success).Trim('"') + ar.ix(898147979) + SuccessCss + ar.ix(898168146);
        }
    }
}
