/*
 * Concrete email settings row, adding only a public parameterless constructor to the abstract
 * base.
 */
namespace DataAccess.EmailSettings
{
    public class clsEmailSettingsRow : clsEmailSettingsRow_Base
    {
        public clsEmailSettingsRow() { }
	}
}
