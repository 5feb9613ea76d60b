/*
 * Reads assembly version numbers from program files and writes them to an XML file, or reads such
 * a file back into FileVersionData records. getFileVersion loads one file by reflection and
 * returns a record, or null on any failure. Both export methods call it for each file, skip null
 * results, and pass the records to XmlFileVersionWriter between openWriter and closeWriter.
 * readFromXml goes the other way through XmlFileVersionParser. No state is kept between calls.
 */
using System;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Xml;
using System.Diagnostics;
using System.Xml;
using System.IO;

namespace Calrinix.Data
{
    /// <summary>
    /// Class used to get the version number of the files in a specific directory
    /// </summary>
    public class FileVersionManagerData
    {
        public FileVersionManagerData() { }

        public FileVersionData getFileVersion(string file)
        {
            // used to get the version number from the file header
            try
            {
                FileVersionData data = new FileVersionData();

                // A file that is not a .NET assembly makes LoadFile throw, and the catch below
                // turns that into a null result, so every caller must check for null.
                Assembly a = Assembly.LoadFile(file);
                AssemblyName n = a.GetName();
                Version v = n.Version;
                // The stored name comes from the manifest module, not the path passed in, so a
                // full path to Calrinix.Data.dll is recorded as just "Calrinix.Data.dll".
                data.setFilename(a.ManifestModule.Name);
                data.setMajor(v.Major);
                data.setMinor(v.Minor);
                data.setBuild(v.Build);
                data.setRevision(v.Revision);

                return data;
            }
            catch (Exception exc)
            {
                Trace.WriteLine(exc.Message);
                return null;
            }
        }

        /// <summary>
        /// Returns true as soon as the writer opens and closes, so a folder with no readable
        /// assemblies still gives true and a file with no elements.
        /// </summary>
        public bool exportToXml(string xmlOutputFile)
        {
            List<FileVersionData> versionList = new List<FileVersionData>();
            // Scans the folder that holds the running program's entry assembly.
            string directory = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);

            // Only the top folder is searched, and .exe files are added before .dll files, so
            // executables come first in the output.
            List<string> files = new List<string>(Directory.GetFiles(directory, "*.exe", SearchOption.TopDirectoryOnly));
            files.AddRange(Directory.GetFiles(directory, "*.dll", SearchOption.TopDirectoryOnly));

            FileVersionData data;
            foreach (string file in files)
            {
                data = this.getFileVersion(file);
                // Files that failed to load are left out here and never reach the writer.
                if (data != null)
                    versionList.Add(data);
            }

            {
                XmlFileVersionWriter writer = new XmlFileVersionWriter(xmlOutputFile);
                if (writer.openWriter())
                {
                    foreach (FileVersionData v in versionList)
                    {
                        if (v.getFilename().Length > 0)
                        {
                            writer.addElement(v.getFilename(),
                                                   v.getMajor(),
                                                   v.getMinor(),
                                                   v.getBuild(),
                                                   v.getRevision()
                                                   );
                        }
                    }
                    writer.closeWriter();
                    return true;
                }
                // Nothing is written when the writer fails to open.
                return false;
            }

        }

        /// <summary>
        /// Exports a fixed set of eight named files found under fileLocation; a missing or
        /// unloadable file gives a null entry, which the loop below skips instead of failing the
        /// whole export.
        /// </summary>
        public bool exportToXml(string fileLocation, string file)
        {
            bool exported = false;
            try
            {
                ArrayList fileList = new ArrayList();
                // The location is joined by plain concatenation, so it must end with a path
                // separator; for example "C:\\app" would give "C:\\appcalrinix.exe".
                fileList.Add(this.getFileVersion(fileLocation + "calrinix.exe"));
                fileList.Add(this.getFileVersion(fileLocation + "ehs.exe"));
                fileList.Add(this.getFileVersion(fileLocation + "esafemanager.exe"));
                fileList.Add(this.getFileVersion(fileLocation + "Calrinix.Controls.dll"));
                fileList.Add(this.getFileVersion(fileLocation + "Calrinix.Data.dll"));
                fileList.Add(this.getFileVersion(fileLocation + "Calrinix.Document.dll"));
                fileList.Add(this.getFileVersion(fileLocation + "Calrinix.Workflow.dll"));
                fileList.Add(this.getFileVersion(fileLocation + "Calrinix.Xml.dll"));

                if (fileList != null)
                {
                    XmlFileVersionWriter writer = new XmlFileVersionWriter(file);
                    if (writer.openWriter())
                    {
                        foreach (FileVersionData f in fileList)
                        {
                            // The null check is needed here because, unlike the other export, this
                            // list keeps the null results from getFileVersion.
                            if (f != null && f.getFilename().Length > 0)
                            {
                                writer.addElement(f.getFilename(),
                                                       f.getMajor(),
                                                       f.getMinor(),
                                                       f.getBuild(),
                                                       f.getRevision()
                                                       );
                            }
                        }
                        writer.closeWriter();
                        exported = true;
                    }
                }
            }
            catch (Exception e)
            {
                // error processing
                throw e;
            }

            return exported;
        }

        /// <summary>
        /// Returns an empty list when the file does not exist, so an empty result does not show
        /// whether the file was there.
        /// </summary>
        public ArrayList readFromXml(string file)
        {
            ArrayList result = new ArrayList();

            try
            {
                if (File.Exists(file))
                {
                    XmlFileVersionParser parser = new XmlFileVersionParser();
                    parser.getXml(file);
                    XmlNodeList list = parser.getElementList();

                    if (list != null)
                    {
                        FileVersionData data = null;
                        foreach (XmlElement element in list)
                        {
                            data = new FileVersionData();
                            data.setFilename(parser.getFilename(element));
                            // Int32.Parse throws on a missing or non-numeric value; the exception
                            // is rethrown, so one bad element means no list is returned at all.
                            data.setMajor(Int32.Parse(parser.getMajor(element)));
                            data.setMinor(Int32.Parse(parser.getMinor(element)));
                            data.setBuild(Int32.Parse(parser.getBuild(element)));
                            data.setRevision(Int32.Parse(parser.getRevision(element)));

                            result.Add(data);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // error processing
                throw e;
            }

            return result;
        }
    }
}
