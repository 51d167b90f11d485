/*
 * Turns the service's image bytes into a viewer window: saveImage decodes them and writes a PNG to
 * one fixed path, and showImage opens that path in a modal ImageDisplayForm and returns whether
 * re-calculation was requested. The shared path is their only link, so saveImage must run first or
 * showImage shows an older file or nothing.
 */
using System;
using System.IO;
using System.Drawing;
using BlankSelectionCalculationServiceTestClient.webservice;
using System.Windows.Forms;


namespace BlankSelectionCalculationServiceTestClient
{
    public class ImageDisplay
    {
        private readonly String imageFileDir = @"c:\";
        private readonly String tempImageFile = @"\temp.png";

        public ImageDisplay()
        {
        }

        public void saveImage(byte[] imageByteArray)
        {
            MemoryStream ms = null;
            Image image = null;

            if (imageByteArray != null)
            {
                // Only ArgumentNullException is caught; other decode or save exceptions run the
                // finally block, then propagate to the caller.
                try
                {
                    ms = new MemoryStream(imageByteArray);
                    image = Image.FromStream(ms);
                    String imageFilePath = imageFileDir + tempImageFile;

                    if (File.Exists(imageFilePath))
                    {
                        File.Delete(imageFilePath);
                    }

                    image.Save(imageFilePath, System.Drawing.Imaging.ImageFormat.Png);
                }
                catch (ArgumentNullException e)
                {
                    Console.WriteLine("Error creating image file.\n" + e.Message);
                }
                finally
                {
                    // Each null check covers a failure that happened before that object was
                    // created.
                    if (ms != null)
                    {
                        ms.Close();
                    }
                    if (image != null)
                    {
                        image.Dispose();
                    }
                }
            }
            else
            {
                Console.WriteLine("Image file stream is empty");
            }
        }

        public bool showImage()
        {
            // Stays false when the file is missing, which ends the caller's loop.
            bool reCalc = false;
            if (File.Exists(imageFileDir + tempImageFile))
            {
                ImageDisplayForm id = new ImageDisplayForm(imageFileDir + tempImageFile);
                id.ShowDialog();
                // Read after ShowDialog returns, once the user has closed the form.
                reCalc = id.reCalculate();
                id.Dispose();
            }
            else
            {
                Console.WriteLine("Image file: " + imageFileDir + tempImageFile + " does not exist");
            }
            return reCalc;
        }

    }
}
