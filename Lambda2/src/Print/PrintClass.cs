/*
 * Extends PrintDocument to print a list of DrawClass pages as one job. OnBeginPrint flattens the
 * list into pairs of DrawClass and page number. Each OnPrintPage call maps the A4 point grid onto
 * the paper and draws the next pair, until none are left.
 */
namespace Hand.Fendevio.Lambda.Print
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Printing;

    /// <summary>
    /// 印刷する1つの文書です。drawClasses の頁を順に、それぞれ 1..MaxPageNo 頁印刷します。
    /// 印刷は PrintDocument.Print（プリンタへ）、プレビューは PrintPreviewDialog の Document にして行います。
    /// </summary>
    public class PrintClass : PrintDocument
    {
        /// <summary>文書の頁（DrawClasses と同じリスト）</summary>
        protected List<DrawClass> drawClasses = new List<DrawClass>();

        /// <summary>
        /// Pages of the current run, rebuilt at each start. pageIndex is the next one to draw.
        /// </summary>
        private List<KeyValuePair<DrawClass, int>> pages;
        private int pageIndex;

        /// <summary>id_ は様式ID（文書名の既定）です</summary>
        public PrintClass(string id_, DataManager dm_)
        {
            DocumentName = id_;
        }

        /// <summary>文書の頁</summary>
        public List<DrawClass> DrawClasses
        {
            get { return drawClasses; }
        }

        /// <summary>白紙印刷（欄の枠と項目名も印刷する）か。false ならデータだけを印刷します</summary>
        public bool IsHakushi { get; set; }

        /// <summary>印刷する頁の数</summary>
        public int PageCount
        {
            get
            {
                int count = 0;
                foreach (DrawClass draw in drawClasses)
                {
                    // A negative MaxPageNo counts as none, matching OnBeginPrint, whose loop adds
                    // no pages for it.
                    count += Math.Max(0, draw.MaxPageNo);
                }
                return count;
            }
        }

        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);
            // Rebuilding here lets a preview and a later print each start from the first page.
            pages = new List<KeyValuePair<DrawClass, int>>();
            foreach (DrawClass draw in drawClasses)
            {
                for (int page = 1; page <= draw.MaxPageNo; page++)
                {
                    pages.Add(new KeyValuePair<DrawClass, int>(draw, page));
                }
            }
            pageIndex = 0;
            // A document with no pages cancels the job.
            e.Cancel = pages.Count == 0;
        }

        /// <summary>頁を用紙の大きさに合わせて描きます</summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            RectangleF bounds = e.PageBounds;
            // A preview draws on the whole page, while a printer's origin sits at its hard
            // margins. The bounds therefore shift back by those margins.
            if (!PrintController.IsPreview)
            {
                // プリンタの原点は印刷できる範囲の左上
                bounds.Offset(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
            }
            GraphicsState state = e.Graphics.Save();
            e.Graphics.TranslateTransform(bounds.X, bounds.Y);
            // Scales points to the page bounds. Bounds of 827 by 1169 hundredths of an inch give
            // about 1.39 in both directions.
            e.Graphics.ScaleTransform(bounds.Width / DrawClass.PageWidth, bounds.Height / DrawClass.PageHeight);
            pages[pageIndex].Key.DrawPage(e.Graphics, pages[pageIndex].Value, IsHakushi);
            e.Graphics.Restore(state);
            pageIndex++;
            // HasMorePages turns false after the last pair, which ends the run.
            e.HasMorePages = pageIndex < pages.Count;
        }
    }
}
