// Stand-in for the Gui.Wizard control library: a wizard with Back / Next / Cancel that shows one page
// at a time, a header band and a welcome/finish panel; only the members VisoneNote uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
    public class Header : Control
    {
        string title = "";
        string description = "";
        Image image;

        public Header()
        {
            DoubleBuffered = true;
        }

        public string Title
        {
            get { return title; }
            set { title = value; Invalidate(); }
        }

        public string Description
        {
            get { return description; }
            set { description = value; Invalidate(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.White);
            if (image != null)
            {
                e.Graphics.DrawImage(image, Width - image.Width - 8, (Height - image.Height) / 2);
            }
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(title, bold, Brushes.Black, 12, 10);
            }
            e.Graphics.DrawString(description, Font, Brushes.Black, 24, 32);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }
    }

    public class InfoPage : Control
    {
        string pageTitle = "";
        string pageText = "";
        string contact = "";
        string contactLink = "";
        Image image;

        public InfoPage()
        {
            DoubleBuffered = true;
        }

        public string PageTitle
        {
            get { return pageTitle; }
            set { pageTitle = value; Invalidate(); }
        }

        public string PageText
        {
            get { return pageText; }
            set { pageText = value; Invalidate(); }
        }

        public string Contact
        {
            get { return contact; }
            set { contact = value; Invalidate(); }
        }

        public string ContactLink
        {
            get { return contactLink; }
            set { contactLink = value; Invalidate(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int left = 16;
            if (image != null)
            {
                e.Graphics.DrawImage(image, 0, 0, image.Width, Height);
                left += image.Width;
            }
            using (Font titleFont = new Font(Font.FontFamily, 14F, FontStyle.Bold))
            {
                e.Graphics.DrawString(pageTitle, titleFont, Brushes.Black, new RectangleF(left, 16, Width - left - 16, 56));
            }
            e.Graphics.DrawString(pageText, Font, Brushes.Black, new RectangleF(left, 80, Width - left - 16, Height - 120));
            e.Graphics.DrawString(contact + " " + contactLink, Font, Brushes.Blue, left, Height - 28);
        }
    }

    public class WizardPage : Panel
    {
        public bool IsFinishPage { get; set; }

        public event EventHandler ShowFromNext;

        internal void RaiseShowFromNext(Wizard wizard)
        {
            if (ShowFromNext != null)
            {
                ShowFromNext(wizard, EventArgs.Empty);
            }
        }
    }

    public class Wizard : UserControl
    {
        public Button btnBack = new Button();
        public Button btnNext = new Button();
        Button btnCancel = new Button();
        Panel buttonPanel = new Panel();
        List<WizardPage> pages = new List<WizardPage>();
        int pageIndex = -1;

        public event CancelEventHandler CloseFromCancel;

        public Wizard()
        {
            buttonPanel.Dock = DockStyle.Bottom;
            buttonPanel.Height = 44;
            foreach (Button button in new Button[] { btnBack, btnNext, btnCancel })
            {
                button.Size = new Size(80, 24);
                button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
                buttonPanel.Controls.Add(button);
            }
            btnCancel.Location = new Point(buttonPanel.Width - 92, 10);
            btnNext.Location = new Point(buttonPanel.Width - 184, 10);
            btnBack.Location = new Point(buttonPanel.Width - 266, 10);
            btnBack.Click += delegate { ShowPage(pageIndex - 1); };
            btnNext.Click += delegate { Next(); };
            btnCancel.Click += delegate { Cancel(); };
            Controls.Add(buttonPanel);
        }

        public string ButtonBack
        {
            get { return btnBack.Text; }
            set { btnBack.Text = value; }
        }

        public string ButtonNext
        {
            get { return btnNext.Text; }
            set { btnNext.Text = value; }
        }

        public string ButtonCancel
        {
            get { return btnCancel.Text; }
            set { btnCancel.Text = value; }
        }

        public List<WizardPage> Pages
        {
            get { return pages; }
        }

        public WizardPage Page
        {
            get { return pageIndex < 0 ? null : pages[pageIndex]; }
        }

        public int PageIndex
        {
            get { return pageIndex; }
            set { ShowPage(value); }
        }

        public void Next()
        {
            if (pageIndex == pages.Count - 1 || Page.IsFinishPage)
            {
                FindForm().Close();
                return;
            }
            ShowPage(pageIndex + 1);
            Page.RaiseShowFromNext(this);
        }

        void Cancel()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (CloseFromCancel != null)
            {
                CloseFromCancel(this, e);
            }
            if (!e.Cancel)
            {
                FindForm().Close();
            }
        }

        void ShowPage(int index)
        {
            pageIndex = index;
            foreach (WizardPage page in pages)
            {
                page.Dock = DockStyle.Fill;
                page.Visible = page == Page;
            }
            buttonPanel.SendToBack();
            btnBack.Enabled = index > 0;
            btnNext.Enabled = true;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (pageIndex < 0 && pages.Count > 0)
            {
                ShowPage(0);
            }
        }
    }
}
