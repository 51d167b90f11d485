/*
 * Repeats a round trip against the web service: read an orders XML file, send its text through the
 * shared service client, and pass the returned image to ImageDisplay, until the viewer closes
 * without re-calculate.
 */
using System;
using System.IO;
using BlankSelectionCalculationServiceTestClient.webservice;
using BlankSelectionCalculationServiceTestClient.Properties;

namespace BlankSelectionCalculationServiceTestClient
{
    public class TestClient
    {
        private BlankSelectionCalculationServiceAdministrator _obnoFenWebServiceAdministrator = null;

        private readonly String xmlFile = @"C:\BlankSelectionCalculationServiceTestClient\orders.xml";

        public TestClient()
        {
            _obnoFenWebServiceAdministrator = BlankSelectionCalculationServiceAdministrator.instance();
        }

        public void sendToService()
        {
            bool reCalc = true;
            byte[] image = null;
            try
            {
                // The XML file is read again on every pass, so edits made while the image is open
                // go into the next request.
                while (reCalc)
                {
                    image = _obnoFenWebServiceAdministrator.CalculateBlankSelection(readXmlToString());
                    ImageDisplay id = new ImageDisplay();
                    id.saveImage(image);
                    reCalc = id.showImage();
                }
            }
            catch (Exception e)
            {
                // Any exception, from the call or the display, ends the loop and is only printed.
                Console.WriteLine("Error: " + e.Message);
            }
        }

        private String readXmlToString()
        {
            String xmlString = "";
            // A missing file yields an empty string, which is still sent.
            if (File.Exists(xmlFile))
            {
                using (StreamReader sr = File.OpenText(xmlFile))
                {
                    xmlString = sr.ReadToEnd();
                }
            }
            else
            {
                Console.WriteLine("Unable to locate file: " + xmlFile);
            }

            return xmlString;
        }
    }
}
