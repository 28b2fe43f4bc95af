// Stand-in for Telerik.Web.UI (Telerik UI for ASP.NET AJAX), written from the project's calls.
// RadAsyncUpload: an input type=file; UploadedFiles are the files posted under its name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public class UploadedFile
    {
        private readonly HttpPostedFile file;

        internal UploadedFile(HttpPostedFile file)
        {
            this.file = file;
        }

        public string FileName
        {
            get { return Path.GetFileName(file.FileName); }
        }

        public int ContentLength
        {
            get { return file.ContentLength; }
        }

        // read from its start each time it is asked for
        public Stream InputStream
        {
            get
            {
                Stream stream = file.InputStream;
                if (stream.CanSeek)
                {
                    stream.Position = 0;
                }
                return stream;
            }
        }

        public void SaveAs(string fileName, bool overwrite)
        {
            if (!overwrite && File.Exists(fileName))
            {
                throw new IOException("The file '" + fileName + "' already exists.");
            }
            file.SaveAs(fileName);
        }
    }

    public class UploadedFileCollection : List<UploadedFile>
    {
    }

    public class RadAsyncUpload : WebControl
    {
        private UploadedFileCollection uploadedFiles;

        public UploadedFileCollection UploadedFiles
        {
            get
            {
                if (uploadedFiles == null)
                {
                    uploadedFiles = new UploadedFileCollection();
                    HttpFileCollection files = Context == null ? null : Context.Request.Files;
                    if (files != null)
                    {
                        string[] keys = files.AllKeys;
                        for (int i = 0; i < keys.Length; i++)
                        {
                            HttpPostedFile file = files[i];
                            if (keys[i] == UniqueID && file != null && !string.IsNullOrEmpty(file.FileName))
                            {
                                uploadedFiles.Add(new UploadedFile(file));
                            }
                        }
                    }
                }
                return uploadedFiles;
            }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            if (Page != null && Page.Form != null)
            {
                Page.Form.Enctype = "multipart/form-data";
            }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Input; }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Type, "file");
            writer.AddAttribute(HtmlTextWriterAttribute.Name, UniqueID);
            base.AddAttributesToRender(writer);
        }
    }
}
