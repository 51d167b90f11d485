/*
 * Starts the TestClient send-and-display loop, which runs until re-calculation stops.
 */
namespace BlankSelectionCalculationServiceTestClient
{
    class Program
    {
        static void Main(string[] args)
        {
            TestClient testClient = new TestClient();
            testClient.sendToService();
        }
    }
}
