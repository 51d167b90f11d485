// Stand-in for the blank selection calculation web service, which can't be had here. It computes
// no blank selection: it answers CalculateBlankSelection with a PNG that lists the orders sent to
// it, one line of text for each element under the root, with its name and attributes.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

public static class BlankSelectionCalculationService
{
    private static readonly XNamespace soap = "http://schemas.xmlsoap.org/soap/envelope/";

    static void Main(string[] args)
    {
        string prefix = args.Length > 0 ? args[0] : "http://localhost:8080/BlankSelectionCalculationService/";
        Start(prefix);
        Console.WriteLine("Listening on " + prefix);
        Thread.Sleep(Timeout.Infinite);
    }

    /// <summary>Answers requests on the prefix until the returned listener is stopped.</summary>
    public static HttpListener Start(string prefix)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(prefix);
        listener.Start();
        new Thread(() =>
        {
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    try
                    {
                        Answer(context);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                    }
                }
            }
            catch (Exception)
            {
                // GetContext fails once the listener is stopped, which ends this thread.
            }
        }) { IsBackground = true }.Start();
        return listener;
    }

    private static void Answer(HttpListenerContext context)
    {
        XElement request = XElement.Load(context.Request.InputStream).Element(soap + "Body").Elements().First();
        XElement answer;
        try
        {
            XElement orders = XElement.Parse((string)request.Element("arg0"));
            answer = new XElement(request.Name.Namespace + "CalculateBlankSelectionResponse",
                new XElement("return", Convert.ToBase64String(Draw(orders))));
        }
        catch (XmlException e)
        {
            context.Response.StatusCode = 500;
            answer = new XElement(soap + "Fault", new XElement("faultcode", "soap:Client"),
                new XElement("faultstring", "The orders are not XML: " + e.Message));
        }
        byte[] body = Encoding.UTF8.GetBytes(new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap),
            new XElement(soap + "Body", answer)).ToString(SaveOptions.DisableFormatting));
        context.Response.ContentType = "text/xml; charset=utf-8";
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }

    private static byte[] Draw(XElement orders)
    {
        string[] lines = orders.Elements().Select(order => order.Name + " " + string.Join(" ", order.Attributes())).ToArray();
        using (Bitmap bitmap = new Bitmap(640, 20 * lines.Length + 20))
        using (Graphics graphics = Graphics.FromImage(bitmap))
        using (Font font = new Font(FontFamily.GenericSansSerif, 10))
        using (MemoryStream png = new MemoryStream())
        {
            graphics.Clear(Color.White);
            for (int i = 0; i < lines.Length; i++)
            {
                graphics.DrawString(lines[i], font, Brushes.Black, 10, 20 * i + 10);
            }
            bitmap.Save(png, ImageFormat.Png);
            return png.ToArray();
        }
    }
}
