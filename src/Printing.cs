/*
 * Prints the rows and columns of another ListView onto letterhead pages, using this control's own
 * Font for the title, footer and header. Print copies the list, the club data and the column
 * widths in hundredths of an inch, lets the user pick a printer, works out the page total for A4
 * and starts the PrintDocument. pd_PrintPage then runs once per page and keeps its place in
 * m_nStartRow, m_nStartCol, m_nEndRow and m_nPageNumber. Columns that do not fit across the page
 * form a later block that reprints the same rows.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace Evvolia
{
  class Printing : System.Windows.Forms.ListView
  {
    /// <summary>
    /// Page being printed, starting at 1. It chooses the letterhead image and the frame layout, and
    /// it is shown in the footer.
    /// </summary>
    private int					m_nPageNumber = 1;
    /// <summary>
    /// First list row of the next page. It only advances once a page has reached the last column.
    /// </summary>
    private int					m_nStartRow;
    /// <summary>
    /// First column of the current column block; it is 0 unless the columns overflowed the page
    /// width.
    /// </summary>
    private int					m_nStartCol;
    /// <summary>
    /// Row the last page stopped before. A later column block prints up to this row.
    /// </summary>
    private int					m_nEndRow;
    /// <summary>
    /// Screen DPI of the printed list, set by Print. Pixel sizes are divided by it and multiplied
    /// by 100 to get hundredths of an inch.
    /// </summary>
    private float				m_fDpi = 96;
    private string				m_strTitle = "";
    private string 			clubName = "";
    private string			clubStrasse = "";
    private string			clubStadt = "";
    private string 			clubPLZ = "";
    /// <summary>
    /// Number of lines in the title, counted by splitting it at '\n'.
    /// </summary>
    private int title_Rows;
    private Image clubImage;

    private System.Windows.Forms.ListView		myList ;				// The list for which to create a printable version.

    private bool				m_bFitToPage;
    private float				m_fListWidth;
    /// <summary>
    /// Column widths in hundredths of an inch, one per list column, each with 1 added.
    /// </summary>
    private float[]				m_arColsWidth;

    public Printing()
    {
    }

    /// <summary>
    /// Page total shown in the footer: a number for A4 paper, "x" for any other size.
    /// </summary>
    private string anzahlSeiten = "";

    private void	pd_PrintPage(object sender, PrintPageEventArgs e)
    {
        int		iCount = myList.Items.Count;

        // With an empty list, or a start row past the end, nothing is drawn and no further page
        // follows.
        if( iCount == 0 || m_nStartRow >= iCount )
        {
            e.HasMorePages = false;
            return;
        }

        // Column at which the header or row loop ran out of width. If it stays 0, the page reached
        // the last column.
        int		iCol = 0;
        float	fHeaderColLeft = 0;
        float	fColLeft = 0,
                fColLeftPos = 4,
                fScale = 1,
                fPageBottom = 0,
                fRowHeight = 0,
                fCellWidth = 0;
        RectangleF	myFrame,
                    myRect;
        // Set when a block's first column alone is wider than the table area; printing then ends
        // after this page.
        bool	bEnough = false;
        Graphics	g = e.Graphics;

        // Mono's printer page has neither a printable area nor a clip, counts in points whatever the
        // page scale and keeps its graphics from page to page: there all of the page prints,
        // hundredths of an inch need a transform, and each page starts afresh.
        bool bMono = g.VisibleClipBounds.IsEmpty;
        if (bMono)
        {
            g.ResetTransform();
            g.PageUnit = GraphicsUnit.Display;
        }
        RectangleF printArea = bMono ? (RectangleF)e.PageBounds : e.PageSettings.PrintableArea;
        RectangleF bordVis = bMono ? printArea : g.VisibleClipBounds;
        // Without a usable clip origin, the frame is the margin box multiplied by 100 / m_fDpi. At
        // 96 dpi a margin of 100 becomes about 104.2.
        if (bordVis.X < 0)
        {
            myFrame = e.MarginBounds;
            //	Scale rectangle to display size.
            myFrame = new RectangleF(myFrame.X / m_fDpi * 100.0f,
                                        myFrame.Y / m_fDpi * 100.0f,
                                        myFrame.Width / m_fDpi * 100.0f,
                                        myFrame.Height / m_fDpi * 100.0f);
        }
        else
        {
            if (m_nPageNumber == 1)
            {
                // The first page's frame starts 13% of the printable height lower and ends 9.5%
                // sooner, below the club details drawn at roughly 6% to 14% of the height. On a
                // height of 1100 that is 143 down and 104.5 shorter.
                float Border = printArea.Height * 0.13f;
                float borderBottom = printArea.Height * 0.095f;

                // Subtracting half the gap between page size and visible size assumes the
                // unprintable edge is shared evenly. A page 827 wide with 800 visible moves the
                // frame 13.5 to the left.
                float orgX = e.MarginBounds.Left - (e.PageBounds.Width - bordVis.Width) / 2;
                float orgY = e.MarginBounds.Top - (e.PageBounds.Height - bordVis.Height) / 2 + Border;
                myFrame = new RectangleF(orgX,
                                        orgY,
                                        e.MarginBounds.Width,
                                        e.MarginBounds.Height - borderBottom);
            }
            else
            {
                // Later pages shift the frame up by 0.68% and lengthen it by 4.2% of the printable
                // height.
                float Border = printArea.Height * 0.0068f;
                float borderBottom = printArea.Height * 0.042f;

                float orgX = e.MarginBounds.Left - (e.PageBounds.Width - bordVis.Width) / 2;
                float orgY = e.MarginBounds.Top - (e.PageBounds.Height - bordVis.Height) / 2 - Border;
                myFrame = new RectangleF(orgX,
                                        orgY,
                                        e.MarginBounds.Width,
                                        e.MarginBounds.Height + borderBottom);
            }
        }
        // The title is drawn in myFrame. The table uses myRect, which is the frame with two font
        // heights cut from both top and bottom.
        myRect  = RectangleF.Inflate(myFrame, 0, -2 * Font.GetHeight(g));

        // The background image starts at the printer's hard margin or at 2.42% of the width (1.77%
        // of the height), whichever is larger. A width of 800 with a hard margin of 10 gives
        // 19.36.
        float borderLeft = e.PageSettings.HardMarginX;
        if(e.PageSettings.HardMarginX < printArea.Width * 0.0242f)
            borderLeft = printArea.Width * 0.0242f;

        float borderTop = e.PageSettings.HardMarginY;
        if(e.PageSettings.HardMarginY < printArea.Height * 0.0177)
            borderTop = printArea.Height * 0.0177f;

        RectangleF rectImg = new RectangleF(borderLeft, borderTop, printArea.Width - borderLeft, printArea.Height - borderTop);

        float borderBottom2 = printArea.Height * 0.020f;
        // The footer is centred on the bottom of the printable area, less 2% of its height.
        RectangleF rectPage = new RectangleF(printArea.Left + 0, printArea.Top + 0, printArea.Width, printArea.Height - borderBottom2);


        //	Calculate scale and new size.
        if( m_nStartCol == 0 && m_bFitToPage && m_fListWidth > myRect.Width )
            fScale = myRect.Width / m_fListWidth;
        // fScale is below 1 only on a first column block with fit-to-page set and a list wider
        // than myRect, e.g. 650 / 1000 = 0.65. Dividing the rectangles by it cancels the
        // ScaleTransform, so the frames stay where they were on paper while the table shrinks.
        myFrame = new RectangleF(myFrame.X / fScale,
                                    myFrame.Y / fScale,
                                    myFrame.Width / fScale,
                                    myFrame.Height / fScale);
        myRect = new RectangleF(myRect.X / fScale,
                                    myRect.Y / fScale,
                                    myRect.Width / fScale,
                                    myRect.Height / fScale);
        g.ScaleTransform(fScale, fScale);

        // All coordinates from here on are in hundredths of an inch, 0.72 points.
        g.PageUnit = GraphicsUnit.Point;
        g.PageScale = 0.72f;
        if (bMono)
            g.ScaleTransform(0.72f, 0.72f);

        if (m_nPageNumber == 1)
        {
            // Page 1 gets the DruckSeite1 background plus the club's name, street, city, postal
            // code and logo; other pages get only DruckSeite2. The resized bitmap copy is disposed
            // after drawing.
            Bitmap img = new Bitmap(global::Evvolia.Properties.Resources.DruckSeite1, 2315, 3360);

            e.Graphics.DrawImage(img, rectImg);
            img.Dispose();

            // Positions are fractions of the printable area. On a width of 800 the text starts at
            // 76.8 and is at most 200 wide, while the postal code and logo sit at 261.6.
            float left = printArea.Width * 0.096f;
            float maxWidth = printArea.Width * 0.25f;
            float posName = printArea.Height * 0.077f;
            float posStreet = printArea.Height * 0.1069f;
            float posCity = printArea.Height * 0.1368f;
            float posImage = printArea.Height * 0.0598f;
            float posPLZ = printArea.Width * 0.327f;
            float maxWidthPLZ = printArea.Width * 0.12f;

            //Club name
            e.Graphics.DrawString(this.clubName, this.Font, Brushes.Black, new RectangleF(left, posName, maxWidth, 15), new StringFormat());

            //Club street
            e.Graphics.DrawString(this.clubStrasse, this.Font, Brushes.Black, new RectangleF(left, posStreet, maxWidth, 15), new StringFormat());

            //Club city
            e.Graphics.DrawString(this.clubStadt, this.Font, Brushes.Black, new RectangleF(left, posCity, maxWidth, 15), new StringFormat());

            //Club postlCode
            e.Graphics.DrawString(this.clubPLZ, this.Font, Brushes.Black, new RectangleF(posPLZ, posCity, maxWidthPLZ, 15), new StringFormat());

            //Club Logo
            try
            {
                if (this.clubImage != null)
                {
                    RectangleF myRect2 = new RectangleF(posPLZ, posImage, 75f, 75f);
                    e.Graphics.DrawImage(this.clubImage, myRect2);
                }
            }
            catch
            {
                ;
            }
        }
        else
        {
            Bitmap img = new Bitmap(global::Evvolia.Properties.Resources.DruckSeite2, 2315, 3360);
            e.Graphics.DrawImage(img, rectImg);
            img.Dispose();
        }


        //Print Footer
        StringFormat footerformat = new StringFormat();
        footerformat.LineAlignment = StringAlignment.Far;
        footerformat.Alignment = StringAlignment.Center;
        // For page 2 of an A4 print of 100 rows with a one-line title this reads "Page 2/3"; on
        // other paper it reads "Page 2/x".
        e.Graphics.DrawString("Page " + m_nPageNumber.ToString() + "/" + anzahlSeiten, this.Font, Brushes.Black, rectPage, footerformat);
        footerformat.Dispose();

        e.Graphics.PageUnit = GraphicsUnit.Point;
        e.Graphics.PageScale = 0.72f;

        //Print Header
        StringFormat myFormat = new StringFormat();
        // A single-line title is centred. Longer titles use Courier New 9 and push the table down
        // 12 per line. From here fColLeft holds the table's top y and fHeaderColLeft the header x.
        if (title_Rows == 1)
        {
            myFormat.Alignment = StringAlignment.Center;
            e.Graphics.DrawString(m_strTitle, this.Font, Brushes.Black, myFrame, myFormat);
            fColLeft = myRect.Top;
        }
        else
        {
            Font fTitle = new Font("Courier New", 9);
            e.Graphics.DrawString(m_strTitle, fTitle, Brushes.Black, myFrame, myFormat);
            fTitle.Dispose();
            fColLeft = myRect.Top + (title_Rows * 12);
        }

        //	Calculate start of rows
        iCol = 0;
        SolidBrush	myBrush = new SolidBrush(Color.LightGray);
        Font	myFont = new Font(this.Font, FontStyle.Bold);
        // Header cells are three bold line heights tall and filled light grey.
        fRowHeight = myFont.GetHeight(g) * 3.0f;

        // The columns are centred between the margins, or start at the left one when wider.
        float offsetX = Math.Max(0, myRect.Width - m_fListWidth);
        // A table area 650 wide and a list 500 wide give an offset of 150, so the table starts 75
        // in from the left.
        float columnOffset = myRect.Left + offsetX / 2;
        fHeaderColLeft = columnOffset;
        
        // fPageBottom is the y of the next row to draw. It starts at the table top worked out
        // above.
        fPageBottom = fColLeft;

        for( int i = m_nStartCol ; i < myList.Columns.Count ; i++ )
        {
            ColumnHeader ch = myList.Columns[i];
            fCellWidth = m_arColsWidth[i];
            // A column is drawn only while it ends within myRect. The first column that would
            // cross the right edge becomes the start of the next block.
            if( fHeaderColLeft + fCellWidth <= myRect.Right )
            {
                g.FillRectangle(myBrush, fHeaderColLeft, fPageBottom, fCellWidth, fRowHeight);
                g.DrawRectangle(Pens.Black, fHeaderColLeft, fPageBottom, fCellWidth, fRowHeight);

                StringFormat	myCellFormat = new StringFormat();
                if( ch.TextAlign == HorizontalAlignment.Left )
                    myCellFormat.Alignment = StringAlignment.Near;
                else if( ch.TextAlign == HorizontalAlignment.Center )
                    myCellFormat.Alignment = StringAlignment.Center;
                else
                    myCellFormat.Alignment = StringAlignment.Far;

                myCellFormat.LineAlignment = StringAlignment.Center;
                myCellFormat.FormatFlags = StringFormatFlags.NoWrap;
                myCellFormat.Trimming = StringTrimming.EllipsisCharacter;

                // Text is inset by fColLeftPos (4) on each side and loses one more unit. It is
                // then cut with an ellipsis rather than wrapped.
                RectangleF	myCellRect = new RectangleF(fHeaderColLeft + fColLeftPos,
                                                        fPageBottom,
                                                        fCellWidth - 1 - 2 * fColLeftPos,
                                                        fRowHeight);
            

                g.DrawString(ch.Text, myFont, Brushes.Black, myCellRect, myCellFormat);
                myCellFormat.Dispose();
                fHeaderColLeft += fCellWidth;
            }
            else
            {
                if( i == m_nStartCol )
                    bEnough = true;		// Print prevented by first item are to large.
                iCol = i;
                break;
            }
        }
        fPageBottom = fPageBottom + fRowHeight;

        int intProcessedRows = m_nStartRow;
        bool bPageFull = false;
        // A later column block prints the rows of the block before it and no more, though its
        // page, without the letterhead, holds more.
        int iEndRow = m_nStartCol > 0 ? m_nEndRow : iCount;

        while(bPageFull == false && intProcessedRows < iEndRow )
        {
            ListViewItem item = myList.Items[intProcessedRows];
            // Each row is as tall as the list item on screen, in hundredths of an inch, plus 5. A
            // 17 px row at 96 dpi gives about 22.7.
            fRowHeight = item.Bounds.Height / m_fDpi * 100 + 5;
            // A row that would cross the table bottom is left for the next page.
            if (fPageBottom + fRowHeight > myRect.Bottom)
            {
                bPageFull = true;
            }
            else
            {
                fColLeft = columnOffset;
                for (int j = m_nStartCol; j < myList.Columns.Count; j++)
                {
                    ColumnHeader ch = myList.Columns[j];
                    fCellWidth = m_arColsWidth[j];
                    if (fColLeft + fCellWidth <= myRect.Right)
                    {
                        g.DrawRectangle(Pens.Black, fColLeft, fPageBottom, fCellWidth, fRowHeight);

                        StringFormat myCellFormat = new StringFormat();
                        if (ch.TextAlign == HorizontalAlignment.Left)
                            myCellFormat.Alignment = StringAlignment.Near;
                        else if (ch.TextAlign == HorizontalAlignment.Center)
                            myCellFormat.Alignment = StringAlignment.Center;
                        else
                            myCellFormat.Alignment = StringAlignment.Far;

                        myCellFormat.LineAlignment = StringAlignment.Center;
                        myCellFormat.FormatFlags = StringFormatFlags.NoWrap;
                        myCellFormat.Trimming = StringTrimming.EllipsisCharacter;

                        // Column 0 shows the item text and the other columns show their subitem,
                        // so every item needs a subitem for each printed column.
                        string strText2 = j == 0 ? item.Text : item.SubItems[j].Text;

                        Font fFont = (j == 0) ? item.Font : item.SubItems[j].Font;
                        RectangleF myCellRect = new RectangleF(fColLeft + fColLeftPos,
                                                                fPageBottom,
                                                                fCellWidth - 1 - 2 * fColLeftPos,
                                                                fRowHeight);
                        g.DrawString(strText2, fFont, Brushes.Black, myCellRect, myCellFormat);
                        myCellFormat.Dispose();
                        fColLeft += fCellWidth;
                    }
                    else
                    {
                        iCol = j;
                        break;
                    }
                }//end for columns
                fPageBottom += fRowHeight;
                intProcessedRows++;
            }//end else processing of item
        }

        if (iCol == 0)
        {
            // Rows are only consumed once a page has reached the last column. Take 100 rows where
            // columns 7 to 9 do not fit: page 1 prints rows 0-32 in columns 0-6 and sets start
            // column 7 and end row 33. Page 2 prints rows 0-32 in columns 7-9, and page 3 goes on
            // with row 33 from column 0.
            m_nStartRow = intProcessedRows;
        }
        m_nEndRow = intProcessedRows;
        m_nStartCol = iCol;

        m_nPageNumber++;
        // More pages follow while rows remain or a column block is pending, unless a block's
        // first column is wider than the page.
        e.HasMorePages = (!bEnough &&
                            ((m_nStartRow > 0 &&
                                m_nStartRow < iCount)
                            || m_nStartCol > 0));
        if( e.HasMorePages == false )
        {
            m_nPageNumber = 1;
            m_nStartRow = 0;
            m_nStartCol = 0;
        }

        myBrush.Dispose();
        myFont.Dispose();
        myFormat.Dispose();
    }

    /// <summary>
    /// A print that fails says why in a message.
    /// </summary>
    public void Print(System.Windows.Forms.ListView lv, string titel, Club club, Image clubImage, int rowStart)
    {
        try
        {
            myList = lv;
            this.clubImage = clubImage;
            m_arColsWidth = new float[myList.Columns.Count];

            this.clubName = club.Name;
            this.clubStrasse = club.Strasse;
            this.clubStadt = club.Stadt;
            this.clubPLZ = club.PLZ;

            // Rows before rowStart are not printed.
            m_nStartRow = rowStart;
            // A print that failed midway leaves no page or column behind.
            m_nPageNumber = 1;
            m_nStartCol = 0;

            //	Calculate totals.
            m_fListWidth = 0;
            Graphics	g = myList.CreateGraphics();
            // The DPI of the list's own graphics converts its pixel widths. A column 150 px wide
            // at 96 dpi counts as 157.25 hundredths of an inch.
            m_fDpi = g.DpiX;
            g.Dispose();

            m_strTitle = titel;

            // A title "Club\nResults" counts as two rows, so it is printed left-aligned in Courier
            // New 9.
            title_Rows = titel.Split('\n').Length;

            for( int i = 0 ; i < myList.Columns.Count ; i++ )
            {
                ColumnHeader	myCol = myList.Columns[i];
                float	fColWidth = myCol.Width / m_fDpi * 100 + 1;
                m_fListWidth = m_fListWidth + fColWidth;
                m_arColsWidth[i] = fColWidth;
            }
            m_fListWidth = m_fListWidth + 1;

            PrintDocument pd = new PrintDocument();
            PrintDialog dlgPrint = new PrintDialog();
            dlgPrint.Document = pd;
            DialogResult d = dlgPrint.ShowDialog();
            dlgPrint.Dispose();
            // Cancelling the dialog returns without printing.
            if (d != DialogResult.OK)
                return;

            //calculate page number
            // A4 is told by its size: Mono calls it Custom in every PrintDocument after the first.
            if (pd.DefaultPageSettings.PaperSize.Width == 827 && pd.DefaultPageSettings.PaperSize.Height == 1169)
            {
                // The total comes from fixed rows-per-page figures, not from the layout
                // pd_PrintPage measures. With a one-line title, 100 rows give (100 - 33) / 39 =
                // 1.72, rounded up to 2, plus the first page: 3.
                int firstPageRows = 0;
                int otherPageRows = 0;
                if (title_Rows == 1)
                {
                    firstPageRows = 33;
                    otherPageRows = 39;
                }
                else
                {
                    firstPageRows = 35;
                    otherPageRows = 43;
                }
                if (myList.Items.Count - firstPageRows > 0)
                {
                    double anzPages = Convert.ToDouble(myList.Items.Count - firstPageRows) / otherPageRows;
                    anzahlSeiten = Convert.ToString(Math.Ceiling(anzPages) + 1);//+1 = first page
                }
                else
                    anzahlSeiten = "1";
                
            }
            else
                anzahlSeiten = "x";

            // Print calls pd_PrintPage once per page until it sets HasMorePages to false.
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.Print();
            pd.Dispose();
        }
        catch(Exception ex)
        {
            // The message box title is read from the EVVOLIAPrintTitle entry of the
            // MeineRessourcen resources.
            MessageBox.Show(ex.Message, new System.Resources.ResourceManager("Evvolia.MeineRessourcen", typeof(Printing).Assembly).GetString("EVVOLIAPrintTitle"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
	}
  }
}
