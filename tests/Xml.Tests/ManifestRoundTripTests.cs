using System.IO;
using Calrinix.Xml;
using Xunit;

namespace Calrinix.Tests.Xml
{
	public class ManifestRoundTripTests
	{
		[Fact]
		public void LoginManifestKeepsPriorLoginsWhenOneIsAppended()
		{
			string file = Path.Combine(Path.GetTempPath(), "login-" + System.Guid.NewGuid() + ".xml");
			try
			{
				XmlCalrinixLoginWriter writer = new XmlCalrinixLoginWriter(file);
				Assert.True(writer.openWriter());
				Assert.True(writer.addElement("ADMIN", "2026-12-01 09:00"));
				writer.closeWriter();

				Assert.True(new XmlCalrinixLoginWriter(file).appendElement("JSMITH", "2026-12-02 10:30"));

				XmlCalrinixLoginParser parser = new XmlCalrinixLoginParser();
				parser.getXml(file);
				Assert.Equal(2, parser.getElementList().Count);
				Assert.Equal("2026-12-01 09:00", parser.getLastLogin("ADMIN"));
				Assert.Equal("2026-12-02 10:30", parser.getLastLogin("JSMITH"));
				Assert.Equal("", parser.getLastLogin("NOBODY"));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void CompanyManifestWrittenToFileIsReadBackFromString()
		{
			string file = Path.Combine(Path.GetTempPath(), "company-" + System.Guid.NewGuid() + ".xml");
			try
			{
				XmlCalrinixCompanyWriter writer = new XmlCalrinixCompanyWriter(file);
				writer.openWriter();
				writer.addElement(7, "Acme Ltd", "1 High St", "", "", "", "AB1 2CD", "0100", "0101", "hr@acme.example", "www.acme.example");
				writer.closeWriter();

				XmlCalrinixCompanyParser parser = new XmlCalrinixCompanyParser();
				parser.getXmlFromString(File.ReadAllText(file));
				Assert.Equal("Acme Ltd", parser.getName("7"));
				Assert.Equal("AB1 2CD", parser.getPostcode("7"));
				Assert.Equal("7", parser.getID((System.Xml.XmlElement)parser.getElementList()[0]));

				// the same record as a string without the XML declaration
				string text = File.ReadAllText(file);
				XmlCalrinixCompanyParser bare = new XmlCalrinixCompanyParser();
				bare.getXmlFromString(text.Substring(text.IndexOf("?>") + 2));
				Assert.Equal("Acme Ltd", bare.getName("7"));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void ExcellenceRecordIsFoundByTheClientIdItWasWrittenWith()
		{
			string file = Path.Combine(Path.GetTempPath(), "excellence-" + System.Guid.NewGuid() + ".xml");
			try
			{
				XmlExcellenceWriter writer = new XmlExcellenceWriter(file);
				writer.openWriter();
				writer.addElement("1001", "Applied", new System.DateTime(2026, 11, 2), System.DateTime.MinValue, "hr@acme.example", 12, 1, 2, true, 0);
				writer.closeWriter();

				XmlExcellenceParser parser = new XmlExcellenceParser();
				parser.getXml(file);
				Assert.Equal("1001", parser.getClientID((System.Xml.XmlElement)parser.getElementList()[0]));
				Assert.Equal("Applied", parser.getStatus("1001"));
			}
			finally
			{
				File.Delete(file);
			}
		}

		[Fact]
		public void MissingManifestFileIsRethrownAfterTheReaderCloses()
		{
			XmlCalrinixLoginParser parser = new XmlCalrinixLoginParser();
			Assert.ThrowsAny<System.Exception>(() => parser.getXml(Path.Combine(Path.GetTempPath(), "no-such-manifest.xml")));
		}
	}
}
