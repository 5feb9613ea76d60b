/*
 * Attribute that can only be placed on fields. It carries a folder filter string, supplied to the
 * constructor and exposed through the read-write FolderFilter property.
 */
namespace Calrinix.Data.Enums
{
    using System;

    [AttributeUsage(AttributeTargets.Field)]
    public class DocumentFilterAttribute : Attribute
    {
        private string folderFilter = string.Empty;
        public string FolderFilter
        {
            get { return folderFilter; }
            set { folderFilter = value; }
        }

        public DocumentFilterAttribute(string folderFilter)
        {
            this.folderFilter = folderFilter;
        }
    }
}
