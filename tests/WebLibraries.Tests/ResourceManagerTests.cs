using System;
using System.IO;
using System.Web;
using ResourceManager;
using Xunit;

namespace WebLibraries.Tests
{
    // ResMgr.aspx (clsResourceMgr) serving the images embedded in ResourceManager.dll.
    // Under Mono, making an HttpContext switches the process to the web configuration system, after which
    // ConfigurationManager.AppSettings (read by clsAppConfig in every other test) is null: each request
    // therefore runs in an AppDomain of its own.
    public class ResourceManagerTests
    {
        private static string[] Serve(string query)
        {
            AppDomain domain = AppDomain.CreateDomain("ResMgr", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                domain.SetData("query", query);
                domain.DoCallBack(ServeInThisDomain);
                return (string[])domain.GetData("answer");
            }
            finally
            {
                AppDomain.Unload(domain);
            }
        }

        private static void ServeInThisDomain()
        {
            StringWriter output = new StringWriter();
            HttpContext context = new HttpContext(new HttpRequest("ResMgr.aspx", "http://127.0.0.1/ResMgr.aspx",
                (string)AppDomain.CurrentDomain.GetData("query")), new HttpResponse(output));
            new clsResourceMgr().ProcessRequest(context);
            AppDomain.CurrentDomain.SetData("answer", new string[] { context.Response.ContentType, output.ToString() });
        }

        [Fact]
        public void ImageRequestIsServedAsImage()
        {
            string[] answer = Serve("Path=ResourceManager.Images.Misc.&Res=Key.gif");

            Assert.Equal("image/gif", answer[0]);
            Assert.Equal("", answer[1]);
        }

        [Fact]
        public void MissingImageAnswersNotFound()
        {
            string[] answer = Serve("Path=ResourceManager.Images.Misc.&Res=NoSuchImage.gif");

            Assert.Equal("Resource ResourceManager.Images.Misc.NoSuchImage.gif not found", answer[1]);
        }

        [Fact]
        public void ImageDataAddsTheDotThePathLacks()
        {
            ImageResource image = clsResourceMgr.GetImageResourceData("ResourceManager.Images.Menu", "Exit Door 1 48 n p.png");

            Assert.Equal("image/png", image.ContentType);
            Assert.True(image.ImageData.Length > 0);
        }
    }
}
