/*
 * Collects InputRule objects for one page, sends them to the browser as a script during the page's
 * PreRender, and checks them again on the server when ValidationFailed is called. AddRule stores
 * each rule. On its first call only, it also remembers the page and hooks that page's PreRender.
 * Rules added later still reach the script, because GetScriptFromRules runs at PreRender over the
 * whole list. Server checks read input through the GetInputValue delegate. processRule sends each
 * rule to one validate method, which returns an empty string on success or a message on failure,
 * and the messages are joined in rule order.
 */
#pragma warning disable 1591
namespace HelperLib.WebControls.Validator
{
    using HelperLib.Conversion;
    using HelperLib.Extensions;
    using System;
    using System.Collections.Generic;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class InputValidations
    {
        /// <summary>
        /// Set by the first AddRule call. ValidationFailed registers no script while it is null.
        /// </summary>
        Page _Page;
        /// <summary>
        /// Ensures the PreRender handler and the resource registration are attached once per
        /// instance, however many rules are added.
        /// </summary>
        bool _IsPageMarked;
        List<InputRule> _Rules;
        string _Message;

        /// <summary>
        /// Gives the current text of a control for server-side checks. Every validate method calls
        /// it, and a Compare rule calls it twice, once for Control and once for ControlToCompare,
        /// so it must be assigned before ValidationFailed runs.
        /// </summary>
        public RetrieveValue GetInputValue;
        public delegate string RetrieveValue(InputRule rule, WebControl ctl);


        public InputValidations()
        {
            _Rules = new List<InputRule>();
            _Message = string.Empty;
        }

        /// <summary>
        /// Rules keep insertion order, and both the script and the server messages follow it. ctl
        /// is used only on the first call, to reach the page, so all rules added to one instance
        /// are expected to belong to the same page.
        /// </summary>
        public void AddRule(InputRule rule, WebControl ctl)
        {
            _Rules.Add(rule);

            if (!_IsPageMarked)
            {
                _Page = ctl.Page;
                // Registering at PreRender rather than here means rules added after this call are
                // still part of the generated script.
                ctl.Page.PreRender += delegate(object sender, EventArgs e)
                {
                    Page p1 = (Page)sender;
                    string s1 = p1.ClientScript.GetWebResourceUrl(GetType(), ar.ix(898148248));
                    string s2 = p1.ClientScript.GetWebResourceUrl(GetType(), ar.ix(898146414));
                    p1.ClientScript.RegisterClientScriptInclude(ar.ix(898148248), s1);
                    p1.ClientScript.RegisterClientScriptBlock(GetType(), ar.ix(898146414), ar.ix(898147486) + s2 + ar.ix(898147877));
                    string s3 = GetScriptFromRules();

                    // During an asynchronous postback, the block is registered through
                    // ScriptManager so the partial update carries it, and that block is a fixed
                    // text rather than s3. Otherwise s3 is registered through ClientScript. In
                    // both cases the key is the current time formatted with a stored pattern.
                    ScriptManager sManager = ScriptManager.GetCurrent(_Page);
                    if (sManager != null && sManager.IsInAsyncPostBack)
                    {
                        ScriptManager.RegisterClientScriptBlock(_Page, _Page.GetType(), DateTime.Now.ToString(ar.ix(898148277)), ar.ix(898146365), true);
                    }
                    else
                    {
                        p1.ClientScript.RegisterClientScriptBlock(p1.GetType(), DateTime.Now.ToString(ar.ix(898148277)), s3, true);
                    }
                };
                _IsPageMarked = true;
            }
        }


        /// <summary>
        /// Builds one script text from all rules. Each rule contributes its validation kind, its
        /// Mandatory flag as lowercase true or false, the control's client id, the control's type
        /// name in upper case, its title and its custom message. Kind-specific fields follow.
        /// </summary>
        private string GetScriptFromRules()
        {
            string str = ar.ix(898146464);
            foreach (InputRule rule in _Rules)
            {
                string tmpstr = ar.ix(898146456) + C.JSEncode(rule.ValidationType.ToString()) + ar.ix(898146445) + rule.Mandatory.ToString().ToLower() + ar.ix(898146687) + C.JSEncode(rule.Control.ClientID) + ar.ix(898146665) + C.JSEncode(rule.Control.GetType().Name).ToUpper() + ar.ix(898146629) + C.JSEncode(rule.Title) + ar.ix(898146635) + C.JSEncode(rule.CustomMessage);
                // String and Alphanumeric rules send both bounds through C.Int; on the server the
                // same bounds are length limits in validateString.
                if (rule.ValidationType == InputRule.TypeOfValidation.String || rule.ValidationType == InputRule.TypeOfValidation.Alphanumeric)
                {
                    tmpstr += ar.ix(898146593) + C.Int(rule.MinValue) + ar.ix(898146579) + C.Int(rule.MaxValue);
                }
                else if (rule.ValidationType == InputRule.TypeOfValidation.Range)
                {
                    // Only MinValue decides the form of a Range rule. If its string form parses as
                    // a double, both bounds go through C.Dbl. Otherwise, if it parses as a date,
                    // both are formatted with one stored pattern. Otherwise both go through C.Int.
                    // For example, MinValue 5 takes the numeric branch whatever MaxValue holds.
                    // dbl1 and dt only receive the TryParse results.
                    double dbl1 = 0;
                    DateTime dt = DateTime.Now;
                    if (double.TryParse(C.Str(rule.MinValue), out dbl1))
                    {
                        tmpstr += ar.ix(898146573) + C.Dbl(rule.MinValue) + ar.ix(898146814) + C.Dbl(rule.MaxValue) + ar.ix(898146799);
                    }
                    else if (DateTime.TryParse(C.Str(rule.MinValue), out dt))
                    {
                        tmpstr += ar.ix(898146573) + C.JSEncode(C.Date(rule.MinValue).ToString(ar.ix(898170644))) + ar.ix(898146814) + C.JSEncode(C.Date(rule.MaxValue).ToString(ar.ix(898170644))) + ar.ix(898146767);
                    }
                    else {
                        tmpstr += ar.ix(898146573) + C.Int(rule.MinValue) + ar.ix(898146814) + C.Int(rule.MaxValue) + ar.ix(898146799);
                    }
                }
                else if (rule.ValidationType == InputRule.TypeOfValidation.Index)
                {
                    // Index rules send only MinValue; MaxValue is not read.
                    tmpstr += ar.ix(898146729) + C.Int(rule.MinValue);
                }
                else if (rule.ValidationType == InputRule.TypeOfValidation.Date)
                {
                    tmpstr += ar.ix(898146714) + C.JSEncode(rule.DateFormat);
                }
                else if (rule.ValidationType == InputRule.TypeOfValidation.Compare)
                {
                    // The starting value stays for Equal, and each of the other four CompareSign
                    // values replaces it.
                    string sign = ar.ix(898167562);
                    if (rule.Sign == InputRule.CompareSign.GreaterThan)
                    {
                        sign = ar.ix(898168599);
                    }
                    else if (rule.Sign == InputRule.CompareSign.GreaterThanEqualTo)
                    {
                        sign = ar.ix(898146933);
                    }
                    else if (rule.Sign == InputRule.CompareSign.LessThan)
                    {
                        sign = ar.ix(898168634);
                    }
                    else if (rule.Sign == InputRule.CompareSign.LessThanEqualTo)
                    {
                        sign = ar.ix(898146942);
                    }
                    // Compare rules must have ControlToCompare and CompareDataType set, because
                    // their ClientID and Name are read here. The type name is sent in upper case.
                    tmpstr += ar.ix(898146919) + C.JSEncode(rule.ControlToCompare.ClientID) + ar.ix(898146904) + C.JSEncode(sign) + ar.ix(898146868) + C.JSEncode(rule.CompareDataType.Name).ToUpper() + ar.ix(898146860) + C.JSEncode(rule.CompareTitle);
                }
                else if (rule.ValidationType == InputRule.TypeOfValidation.RegularExpression)
                {
                    tmpstr += ar.ix(898146841) + C.JSEncode(rule.Regex);
                }
                tmpstr += ar.ix(898147060);
                str += tmpstr;
            }
            // Commas and spaces are trimmed from both ends of the joined text before the closing
            // piece is appended.
            str = str.Trim(',', ' ');
            str += ar.ix(898147069);
            return str;
        }

        internal void SetDataValidation(WebControl c)
        {
            c.Attributes.Add(ar.ix(898147038), ar.ix(898147020));
        }

        /// <summary>
        /// Both overloads set an attribute under the same name. This one wraps message in one of
        /// two ways, chosen by isStringControl.
        /// </summary>
        internal void SetDataValidation(WebControl c, string message, bool isStringControl)
        {
            if (isStringControl)
            {
                c.Attributes.Add(ar.ix(898147038), ar.ix(898146977) + message + ar.ix(898146987));
            }
            else {
                c.Attributes.Add(ar.ix(898147038), ar.ix(898147173) + message + ar.ix(898147142));
            }
        }

        /// <summary>
        /// Runs every rule in list order and joins their messages into one string. An empty result
        /// means every rule passed.
        /// </summary>
        private string RuleProcessor()
        {
            string str = string.Empty;
            for (int i = 0; i < _Rules.Count; i++)
            {
                str += processRule(_Rules[i], i);
            }
            return str;
        }

        /// <summary>
        /// Chooses a validate method by ValidationType. Alphanumeric, Email, Website and
        /// RegularExpression share validateIsMatch. None and RequiredCSVs match no branch, so they
        /// never produce a message.
        /// </summary>
        private string processRule(InputRule r, int i)
        {
            string message = string.Empty;
            if (r.ValidationType == InputRule.TypeOfValidation.Required)
            {
                message = validateRequired(r);
            }
            else if (r.ValidationType == InputRule.TypeOfValidation.String)
            {
                message = validateString(r);
            }
            else if (r.ValidationType == InputRule.TypeOfValidation.Alphanumeric || r.ValidationType == InputRule.TypeOfValidation.Email || r.ValidationType == InputRule.TypeOfValidation.Website || r.ValidationType == InputRule.TypeOfValidation.RegularExpression)
            {
                message = validateIsMatch(r);
            }
            else if (r.ValidationType == InputRule.TypeOfValidation.Number)
            {
                message = validateNumeric(r);
            }
            else if (r.ValidationType == InputRule.TypeOfValidation.Range)
            {
                message = validateRange(r);
            }
            else if (r.ValidationType == InputRule.TypeOfValidation.Date)
            {
                message = validateDate(r);
            }
            else if (r.ValidationType == InputRule.TypeOfValidation.Index)
            {
                message = validateIndex(r);
            }
            else if (r.ValidationType == InputRule.TypeOfValidation.Compare)
            {
                message = validateCompare(r);
            }
            // A failing message is replaced whole by CustomMessage when one is set. Then a fixed
            // suffix is appended to every failing message, and passing rules add nothing.
            message = message.Trim();
            if (message != string.Empty)
            {
                if (r.CustomMessage.Length > 0)
                {
                    message = r.CustomMessage;
                }
                message += ar.ix(898168387);
            }
            return message;
        }

        /// <summary>
        /// Empty input fails only when Mandatory is set. Empty optional input passes without the
        /// other control being checked. CompareDataType selects the comparison: double, int, float
        /// and short compare both values through C2Dbl, DateTime compares the parsed dates, and any
        /// other type produces no message. A message is recorded when the relation named by Sign
        /// does not hold. For example, GreaterThan with values 3 and 5 fails, because 3 &lt;= 5.
        /// </summary>
        private string validateCompare(InputRule r)
        {
            string message = string.Empty;
            string value = GetInputValue(r, r.Control);
            string compValue = GetInputValue(r, r.ControlToCompare);
            if (r.Mandatory && value.Length == 0)
            {
                message = r.Title + ar.ix(898147129);
            }
            else if (value.Length > 0)
            {
                Type t = r.CompareDataType;
                if (t == typeof(double) || t == typeof(int) || t == typeof(float) || t == typeof(short))
                {
                    if (r.Sign == InputRule.CompareSign.Equal && value.C2Dbl() != compValue.C2Dbl())
                    {
                        message = r.Title + ar.ix(898147101) + r.CompareTitle + ar.ix(898166939);
                    }
                    else if (r.Sign == InputRule.CompareSign.GreaterThan && value.C2Dbl() <= compValue.C2Dbl())
                    {
                        message = r.Title + ar.ix(898147313) + r.CompareTitle + ar.ix(898166939);
                    }
                    else if (r.Sign == InputRule.CompareSign.GreaterThanEqualTo && value.C2Dbl() < compValue.C2Dbl())
                    {
                        message = r.Title + ar.ix(898147280) + r.CompareTitle + ar.ix(898166939);
                    }
                    else if (r.Sign == InputRule.CompareSign.LessThan && value.C2Dbl() >= compValue.C2Dbl())
                    {
                        message = r.Title + ar.ix(898147259) + r.CompareTitle + ar.ix(898166939);
                    }
                    else if (r.Sign == InputRule.CompareSign.LessThanEqualTo && value.C2Dbl() > compValue.C2Dbl())
                    {
                        message = r.Title + ar.ix(898147231) + r.CompareTitle + ar.ix(898166939);
                    }
                }
                else if (t == typeof(DateTime))
                {
                    // An empty DateFormat is replaced by a default pattern on the rule itself, so
                    // later calls and later rules sharing this object see the default.
                    r.DateFormat = r.DateFormat == string.Empty ? ar.ix(898149479) : r.DateFormat;
                    // date1 and date2 are nullable. Under C# lifted comparison, <, <=, > and >=
                    // are false when either side is null, so those branches record nothing. != is
                    // true when exactly one side is null.
                    DateTime? date1 = C.DateParse(value, r.DateFormat);
                    DateTime? date2 = C.DateParse(compValue, r.DateFormat);
                    if (r.Sign == InputRule.CompareSign.Equal && (date1 != date2))
                    {
                        message = r.Title + ar.ix(898147101) + r.CompareTitle + ar.ix(898166939);
                    }
                    else if (r.Sign == InputRule.CompareSign.GreaterThan && date1 <= date2)
                    {
                        message = r.Title + ar.ix(898147313) + r.CompareTitle + ar.ix(898166939);
                    }
                    else if (r.Sign == InputRule.CompareSign.GreaterThanEqualTo && date1 < date2)
                    {
                        message = r.Title + ar.ix(898147280) + r.CompareTitle + ar.ix(898166939);
                    }
                    else if (r.Sign == InputRule.CompareSign.LessThan && date1 >= date2)
                    {
                        message = r.Title + ar.ix(898147259) + r.CompareTitle + ar.ix(898166939);
                    }
                    else if (r.Sign == InputRule.CompareSign.LessThanEqualTo && date1 > date2)
                    {
                        message = r.Title + ar.ix(898147231) + r.CompareTitle + ar.ix(898166939);
                    }
                }
            }
            return message;
        }

        private string validateIndex(InputRule r)
        {
            string message = string.Empty;
            string value = GetInputValue(r, r.Control);

            // Fails when the value through C2Int is below MinValue through C2Int. For example,
            // MinValue 1 and value 0 fail. Mandatory is not read here.
            if (value.C2Int() < r.MinValue.C2Int())
            {
                message = ar.ix(898149456) + r.Title + ar.ix(898166939);
            }

            return message;
        }

        private string validateDate(InputRule r)
        {
            string message = string.Empty;
            string value = GetInputValue(r, r.Control);
            // Nothing is checked when the rule is optional and the input is empty.
            if (r.Mandatory || (!r.Mandatory && value.Length > 0))
            {
                if (r.Mandatory && value.Length == 0)
                {
                    message = r.Title + ar.ix(898147129);
                }
                else if (value.Length > 0)
                {
                    // A value that C.DateParse cannot parse with DateFormat gives a message that
                    // names DateFormat, and optional rules get an extra suffix. This method does
                    // not replace an empty DateFormat with a default.
                    if (C.DateParse(value, r.DateFormat) == null)
                    {
                        message = r.Title + ar.ix(898149454) + r.DateFormat + ar.ix(898149421) + (!r.Mandatory ? ar.ix(898149398) : string.Empty);
                    }
                }
            }
            return message;
        }

        private string validateRange(InputRule r)
        {
            string message = string.Empty;
            string value = GetInputValue(r, r.Control);

            if (r.Mandatory && value.Length == 0)
            {
                message = r.Title + ar.ix(898147129);
            }
            else if (value.Length > 0)
            {
                Type t = r.CompareDataType;
                // Numeric types test MinValue <= value <= MaxValue inclusively through C2Dbl. For
                // example, bounds 1 and 10 accept 10 and reject 10.5.
                if (t == typeof(double) || t == typeof(int) || t == typeof(float) || t == typeof(short))
                {
                    if (!(value.C2Dbl() >= r.MinValue.C2Dbl() && value.C2Dbl() <= r.MaxValue.C2Dbl()))
                    {
                        message = r.Title + ar.ix(898149624) + r.MinValue.C2Dbl() + ar.ix(898161414) + r.MaxValue.C2Dbl() + ar.ix(898166939);
                    }
                }
                else if (t == typeof(DateTime))
                {
                    // Replaces an empty DateFormat the same way validateCompare does, and also
                    // changes the rule. If the parse gives null, both lifted comparisons are
                    // false, so the negated test records the out-of-range message. Any other
                    // CompareDataType, including null, records nothing.
                    r.DateFormat = r.DateFormat == string.Empty ? ar.ix(898149479) : r.DateFormat;
                    DateTime? date = C.DateParse(value, r.DateFormat);
                    if (!(date >= r.MinValue.C2Date() && date <= r.MaxValue.C2Date()))
                    {
                        message = r.Title + ar.ix(898149624) + r.MinValue.C2Date().ToString(r.DateFormat) + ar.ix(898161414) + r.MaxValue.C2Date().ToString(r.DateFormat) + ar.ix(898166939);
                    }
                }
            }
            // For optional rules, a fixed suffix is appended to any message.
            return message + (!r.Mandatory && message.Length > 0 ? ar.ix(898149398) : string.Empty);
        }

        private string validateNumeric(InputRule r)
        {
            string message = string.Empty;
            string value = GetInputValue(r, r.Control);

            double res = 0;
            // A non-empty value must parse with double.TryParse, which uses the current culture.
            // res only receives the parsed number.
            if (r.Mandatory || (!r.Mandatory && value.Length > 0))
            {
                if (r.Mandatory && value.Length == 0)
                {
                    message = r.Title + ar.ix(898147129);
                }
                else if (value.Length > 0 && !double.TryParse(value, out res))
                {
                    message = r.Title + ar.ix(898149586) + (!r.Mandatory ? ar.ix(898149398) : string.Empty);
                }
            }

            return message;
        }

        /// <summary>
        /// Empty mandatory input fails, and empty optional input passes. Alphanumeric values must
        /// match a fixed pattern and must then also pass the length checks of validateString, which
        /// reads the value again. Email and Website each test their own fixed pattern.
        /// RegularExpression builds a new Regex from rule.Regex on every call.
        /// </summary>
        private string validateIsMatch(InputRule r)
        {
            string message = string.Empty;
            string value = GetInputValue(r, r.Control);

            if (r.Mandatory && value.Length == 0)
            {
                message = r.Title + ar.ix(898147129);
            }
            else if (value.Length > 0)
            {
                System.Text.RegularExpressions.Regex r1 = new System.Text.RegularExpressions.Regex(string.Empty);

                if (r.ValidationType == InputRule.TypeOfValidation.Alphanumeric)
                {
                    r1 = new System.Text.RegularExpressions.Regex(ar.ix(898149555));
                    if (!r1.IsMatch(value))
                    {
                        message = r.Title + ar.ix(898149551);
                    }
                    else {
                        message = validateString(r);
                    }
                }
                else if (r.ValidationType == InputRule.TypeOfValidation.Email)
                {
                    r1 = new System.Text.RegularExpressions.Regex(ar.ix(898149517));
                    if (!r1.IsMatch(value))
                    {
                        message = r.Title + ar.ix(898149721);
                    }
                }
                else if (r.ValidationType == InputRule.TypeOfValidation.Website)
                {
                    r1 = new System.Text.RegularExpressions.Regex(ar.ix(898149671));
                    if (!r1.IsMatch(value))
                    {
                        message = r.Title + ar.ix(898149870);
                    }
                }
                else if (r.ValidationType == InputRule.TypeOfValidation.RegularExpression)
                {
                    r1 = new System.Text.RegularExpressions.Regex(r.Regex);
                    if (!r1.IsMatch(value))
                    {
                        message = r.Title + ar.ix(898149834);
                    }
                }
            }

            return message;
        }

        /// <summary>
        /// A length below MinValue fails. The message names the count when the minimum is above 1,
        /// and uses the required wording otherwise. A MaxValue of -1 or lower removes the upper
        /// limit. With MinValue 2 and MaxValue 5, "a" fails the minimum, and "abcdef" fails the
        /// maximum with a message naming 2 and 5. With MinValue 0 or 1, only 5 is named. A
        /// mandatory rule with MinValue 0 accepts empty input.
        /// </summary>
        private string validateString(InputRule r)
        {
            string message = string.Empty;
            string value = GetInputValue(r, r.Control);

            if (r.Mandatory || (!r.Mandatory && value.Length > 0))
            {
                if (value.Length < r.MinValue.C2Int())
                {
                    message = r.Title + (r.MinValue.C2Int() > 1 ? ar.ix(898149801) + r.MinValue.C2Int() + ar.ix(898149769) : ar.ix(898147129)) + (!r.Mandatory ? ar.ix(898149398) : string.Empty);
                }
                else if (r.MaxValue.C2Int() > -1 && value.Length > r.MaxValue.C2Int())
                {
                    message = r.Title + ar.ix(898150015) + (r.MinValue.C2Int() <= 1 ? ar.ix(898149998) + r.MaxValue.C2Int() + ar.ix(898149957) : ar.ix(898149936) + r.MinValue.C2Int() + ar.ix(898161414) + r.MaxValue.C2Int() + ar.ix(898149769)) + (!r.Mandatory ? ar.ix(898149398) : string.Empty);
                }
            }

            return message;
        }

        private string validateRequired(InputRule r)
        {
            string message = string.Empty;
            string value = GetInputValue(r, r.Control);

            // Only a zero-length value from GetInputValue fails, so text made only of spaces
            // counts as present.
            if (value.Length == 0)
            {
                message = r.Title + ar.ix(898147129);
            }

            return message;
        }

        /// <summary>
        /// Returns true when any rule failed. When a rule failed and the page is known, the joined
        /// messages pass through C.JSEncode into a script block. That block is registered through
        /// ScriptManager during an asynchronous postback so the partial update carries it, and
        /// through ClientScript otherwise.
        /// </summary>
        public bool ValidationFailed()
        {
            string str = RuleProcessor();
            if (_Page != null && str.Length > 0)
            {
                ScriptManager sManager = ScriptManager.GetCurrent(_Page);
                if (sManager != null && sManager.IsInAsyncPostBack)
                {
                    ScriptManager.RegisterClientScriptBlock(_Page, _Page.GetType(), DateTime.Now.ToString(ar.ix(898148277)), ar.ix(898148258) + Conversion.C.JSEncode(str) + ar.ix(898148247), true);
                }
                else {
                    _Page.ClientScript.RegisterClientScriptBlock(_Page.GetType(), DateTime.Now.ToString(ar.ix(898148277)), ar.ix(898148258) + Conversion.C.JSEncode(str) + ar.ix(898148247), true);
                }
            }
            return str.Length > 0;
        }
    }
}
