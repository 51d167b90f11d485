using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Windows.Forms;
using BlankSelectionCalculationServiceTestClient.Properties;
using BlankSelectionCalculationServiceTestClient.webservice;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BlankSelectionCalculationServiceTestClient.Tests
{
    /// <summary>
    /// Each test runs in a temporary working folder, where the client's Windows file names
    /// name files under Mono, with the console captured.
    /// </summary>
    public abstract class ClientTest : IDisposable
    {
        /// <summary>
        /// Both paths are compared verbatim with the client's console messages, so their exact
        /// spelling, including the doubled backslash after c:, must be kept.
        /// </summary>
        protected const string ImageFile = @"c:\" + @"\temp.png";
        protected const string OrdersFile = @"C:\BlankSelectionCalculationServiceTestClient\orders.xml";
        protected readonly StringWriter output = new StringWriter();
        private readonly TextWriter console = Console.Out;
        /// <summary>
        /// A random name under the temp path gives every test its own empty folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected ClientTest()
        {
            Directory.CreateDirectory(folder);
            // Relative file names now resolve inside the test folder, including
            // Path.GetFullPath(ImageFile) in SavedImageHeight.
            Directory.SetCurrentDirectory(folder);
            Console.SetOut(output);
        }

        /// <summary>Points the client at a local address where nothing listens yet.</summary>
        protected static string PointAtFreePort()
        {
            // Port 0 lets the system pick an unused port; it is released again before return, so
            // nothing listens there until a test starts the service on it.
            TcpListener port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            Settings.Default.WebServiceUrl = "http://localhost:" + ((IPEndPoint)port.LocalEndpoint).Port + "/BlankSelectionCalculationService";
            port.Stop();
            // Without this, instance() would keep returning a client bound to an earlier address.
            BlankSelectionCalculationServiceAdministrator.destroyInstance();
            return Settings.Default.WebServiceUrl;
        }

        protected static int SavedImageHeight()
        {
            // Disposing the image releases the file, so it can be overwritten or deleted
            // afterwards.
            using (Image saved = Image.FromFile(Path.GetFullPath(ImageFile)))
            {
                Assert.Equal(ImageFormat.Png, saved.RawFormat);
                return saved.Height;
            }
        }

        /// <summary>
        /// The height marks which image was saved: writing 20 and then 30 and reading back 30 shows
        /// the second save replaced the first.
        /// </summary>
        protected static byte[] Png(int height)
        {
            using (Bitmap bitmap = new Bitmap(10, height))
            using (MemoryStream png = new MemoryStream())
            {
                bitmap.Save(png, ImageFormat.Png);
                return png.ToArray();
            }
        }

        public void Dispose()
        {
            Console.SetOut(console);
            // Moves out of the folder first, so the folder being deleted is not the current
            // directory.
            Directory.SetCurrentDirectory(Path.GetTempPath());
            Directory.Delete(folder, true);
        }
    }

    public class ImageDisplayTests : ClientTest
    {
        [Fact]
        public void SaveImageWritesAPngThatReplacesAnEarlierOne()
        {
            ImageDisplay display = new ImageDisplay();
            display.saveImage(Png(20));
            display.saveImage(Png(30));
            Assert.Equal(30, SavedImageHeight());
        }

        [Fact]
        public void NothingToSaveOrShowIsReported()
        {
            ImageDisplay display = new ImageDisplay();
            display.saveImage(null);
            Assert.False(display.showImage());
            // The save failure is printed before the show failure, and each message ends with a
            // bare newline.
            Assert.Equal("Image file stream is empty\nImage file: " + ImageFile + " does not exist\n", output.ToString());
        }
    }

    public class ServiceClientTests : ClientTest
    {
        [Fact]
        public void InstanceIsOneSharedClientAtTheConfiguredAddressUntilDestroyed()
        {
            string url = PointAtFreePort();
            BlankSelectionCalculationServiceAdministrator client = BlankSelectionCalculationServiceAdministrator.instance();
            Assert.Same(client, BlankSelectionCalculationServiceAdministrator.instance());
            Assert.Equal(url, client.Url);
            BlankSelectionCalculationServiceAdministrator.destroyInstance();
            Assert.NotSame(client, BlankSelectionCalculationServiceAdministrator.instance());
        }

        [Fact]
        public void AnUnreachableServiceIsReportedAndEndsTheRun()
        {
            PointAtFreePort();
            // A valid orders file makes the unreachable address the only possible cause of the
            // error.
            File.WriteAllText(OrdersFile, "<orders/>");
            new TestClient().sendToService();
            Assert.StartsWith("Error: ", output.ToString());
            Assert.False(File.Exists(ImageFile));
        }
    }

    /// <summary>The client's jobs against the stand-in service, started on a free local port.</summary>
    public class ServiceJobTests : ClientTest
    {
        private const string OneOrder = "<orders><order id='1' width='120'/></orders>";

        [Fact]
        public void RecalculateSendsTheEditedOrdersAgainUntilTheWindowIsClosed()
        {
            // HttpListener prefixes must end with a slash; disposing the listener stops the
            // service when the block ends.
            using (BlankSelectionCalculationService.Start(PointAtFreePort() + "/"))
            using (Timer timer = new Timer { Interval = 100 })
            {
                File.WriteAllText(OrdersFile, OneOrder);
                int windows = 0, firstHeight = 0;
                Form shown = null;
                timer.Tick += (sender, e) =>
                {
                    Form form = Application.OpenForms.OfType<ImageDisplayForm>().FirstOrDefault();
                    // shown holds the window already handled, so repeated ticks on the same window
                    // do nothing.
                    if (form == null || form == shown)
                    {
                        return;
                    }
                    shown = form;
                    // On the first window the test records its image, adds a second order and
                    // presses recalculate. A new window then counts as the second, and closing it
                    // ends the run.
                    if (++windows == 1)
                    {
                        firstHeight = SavedImageHeight();
                        File.WriteAllText(OrdersFile, "<orders><order id='1' width='120'/><order id='2'/></orders>");
                        ((Button)form.Controls["reCalcBtn"]).PerformClick();
                    }
                    else
                    {
                        form.Close();
                    }
                };
                timer.Start();
                new TestClient().sendToService();
                Assert.Equal(2, windows);
                Assert.True(shown.IsDisposed);
                Assert.True(SavedImageHeight() > firstHeight);
            }
        }

        [Fact]
        public void MissingOrdersAreSentEmptyAndTheServiceFaultIsReported()
        {
            using (BlankSelectionCalculationService.Start(PointAtFreePort() + "/"))
            {
                new TestClient().sendToService();
            }
            Assert.Equal("Unable to locate file: " + OrdersFile + "\nError: The orders are not XML: Root element is missing.\n", output.ToString());
            Assert.False(File.Exists(ImageFile));
        }

        [Fact]
        public async Task TheAsynchronousCallHandsOnTheImage()
        {
            using (BlankSelectionCalculationService.Start(PointAtFreePort() + "/"))
            {
                BlankSelectionCalculationServiceAdministrator client = BlankSelectionCalculationServiceAdministrator.instance();
                TaskCompletionSource<CalculateBlankSelectionCompletedEventArgs> completed = new TaskCompletionSource<CalculateBlankSelectionCompletedEventArgs>();
                // The completion handler hands the event's arguments to the awaited task.
                client.CalculateBlankSelectionCompleted += (sender, e) => completed.SetResult(e);
                client.CalculateBlankSelectionAsync(OneOrder);
                Assert.Equal(client.CalculateBlankSelection(OneOrder), (await completed.Task).Result);
            }
        }
    }
}
