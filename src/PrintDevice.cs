/*
 * Prints a block of text on the default printer. Print keeps the text in a field, attaches
 * pd_PrintPage to a new PrintDocument and prints it. The handler draws all of the text in Courier
 * New 10 from 75,75 on one page, since HasMorePages is never set.
 */
using System.Drawing.Printing;
using System.Drawing;

namespace Evvolia
{
    class PrintDevice
    {
        private string text = "";
        private int count;
        public PrintDevice()
        {
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font f = new Font("Courier New", 10);
            StringFormat format = new StringFormat();
            RectangleF myRect = new RectangleF(75f, 75f, 5000f, 5000f);
            g.DrawString(text, f, Brushes.Black, myRect, format);
            format.Dispose();
            f.Dispose();
        }

        public void Print(string text, int count)
        {
            this.text = text;
            this.count = count;

            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.Print();      
            pd.Dispose();
        }
    }
}
