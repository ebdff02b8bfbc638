/*
 * Renders a web part holding one hyperlink whose target and text are two user-editable properties
 * that are saved with personalization. Setters push new values into the link once it exists, and
 * CreateChildControls fills it from the fields.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;


namespace WebPartLib
{
    public class HyperLinkWebPart:WebPart
    {
        private string _strURL = "http://www.microsoft.com";

        
        [Personalizable]
        [WebBrowsable]
        [WebDisplayName("URL")]
        public string URL
        {
            get
            {
                return _strURL;
            }
            set
            {
                _strURL = value;

                // The link is null until CreateChildControls runs; then only the field is set, and
                // the value is applied when the link is created.
                if (_hyperLink != null)
                {
                    _hyperLink.NavigateUrl = URL;
                }
            }
        }
	
        private string _strDisplayName = "Dies ist ein Hyperlink ";

        [Personalizable]
        [WebBrowsable]
        [WebDisplayName("Anzeigename")]
        public string DisplayName
        {
            get
            {
                return _strDisplayName;
            }
            set
            {
                _strDisplayName = value;

                if (_hyperLink != null)
                {
                    _hyperLink.Text = DisplayName;
                }

            }
        }

        /// <summary>
        /// Stays null until CreateChildControls creates it.
        /// </summary>
        private HyperLink _hyperLink;

        protected override void CreateChildControls()
        {
            _hyperLink = new HyperLink();

            _hyperLink.NavigateUrl = _strURL;
            _hyperLink.Text = _strDisplayName;

            // Only controls in Controls are rendered as the part's content.
            this.Controls.Add(_hyperLink);

            base.CreateChildControls();
        }
    }


}
