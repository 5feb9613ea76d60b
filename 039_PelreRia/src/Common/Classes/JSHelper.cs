using System.Web.UI;
using System.Web.UI.WebControls;

namespace PelreRia.Common.Classes
{
    /// <summary>
    /// Helper functions for doing client-side JavaScript.
    /// </summary>
    public class JSHelper
    {
        /// <summary>
        /// Static function that adds necessary attributes to the passed textbox.
        /// The textbox must have their MaxLength property set appropriately. Anything more than what is set
        /// will be truncated if the textbox is of an HTML textarea.
        /// onBlur, it will do the same for all textareas.
        /// If the textbox is not multiline, the onKeydown will restrict typing to the maximum defined by the textbox.MaxLength.
        /// A message will be displayed if the length is reached onBlur regardless of the control's textmode.
        /// </summary>
        /// <param name="textArea">The textbox to handle the string length validation on.</param>
        /// <param name="friendlyName">What this textbox will be known as in the error message. Eg. "Address".</param>
        public static void CheckTextAreaMaxLength(TextBox textArea, string friendlyName)
        {
            // onKeyDown returns the result of CheckMaxLength, so a false result cancels the key.
            // The friendly name is inserted inside single quotes, so a name containing a quote
            // breaks the handler.
            textArea.Attributes.Add("onKeyDown", "return CheckMaxLength('" + friendlyName + "','" + textArea.ClientID + "'," + textArea.MaxLength + ", false);");
            // On blur, trimExcess is true, which cuts pasted or over-long text down to MaxLength
            // and shows an alert.
            textArea.Attributes.Add("onBlur", "CheckMaxLength('" + friendlyName + "','" + textArea.ClientID + "'," + textArea.MaxLength + ", true);");
            // Every call registers the function again, but the shared "CheckMaxLength" key means
            // the page emits it only once.
            JSHelper.RegisterCheckMaxLength(textArea.Page);
        }

        /// <summary>
        /// Register script to do string length validation.
        /// </summary>
        /// <param name="page"></param>
        private static void RegisterCheckMaxLength(Page page)
        {
            string script = string.Empty;

            //Check to see if the textbox is single-lined and prevent typing when length is exhausted.
            #region CheckMaxLength

            script = @"function CheckMaxLength(friendlyName, id, maxLength, trimExcess) {
var el;
el = document.getElementById(id);

if (el != null) {
	if (el.value.length >= maxLength) {
		if(trimExcess==true) {
			if (el.value.length > maxLength) {
				el.value = el.value.substring(0, maxLength);
				alert('Length of field ' + friendlyName + ' exceeded the maximum of ' + maxLength + '.');
			}
		}
		if(window.event) {
			//for IE & Opera, e.keyCode can be used. For IE, window.event.keyCode
			key = window.event.keyCode;
		}
		else if(e) {
			//netscape, FireFox
			try{ key = e.which; } catch(e){};
		}

		if (key == 38 || key == 40 || key == 37 || key == 39 || key == 33 || 
		key == 34 || key == 36 || key == 35 || key == 16 || key == 17 || 
		key == 18 || key == 20 || key == 46 || key == 8 || key == 13 || key == 9 || key == 27) {
			//Allow enter, del, backspace, arrow keys, etc
			return true;
		}
		else {
			return false;
		}
	}
}
return true;
}";

            #endregion CheckMaxLength

            // The block is registered under one key per page, so every textbox shares the single
            // CheckMaxLength function.
            page.RegisterClientScriptBlock("CheckMaxLength", EncloseScriptBlock(script));
        }


        /// <summary>
        /// Wrap passed script into a script block.
        /// </summary>
        /// <param name="script"></param>
        /// <returns></returns>
        private static string EncloseScriptBlock(string script)
        {
            // The HTML comment markers hide the script body from browsers that do not run scripts.
            script = "<script type='text/javascript'>\r\n<!--\r\n" + script + "\r\n// -->\r\n</script>";
            return script;
        }
    }
}
