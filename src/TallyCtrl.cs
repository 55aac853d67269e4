/*
 * Lets the user choose how chart values are grouped and how they are tallied, and reports those
 * choices through three read-only properties. The constructor disables grouping options whose
 * source column the ChartForm lacks. The two tally panels are stacked in one spot, and a group
 * radio change decides which one is visible. The Next and Back buttons are public so the owning
 * form can handle navigation.
 */
namespace EvreMex.Plugin.Chart
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class TallyCtrl : UserControl
    {
        private IContainer components;
        private Panel pnlGroupTally;
        private RadioButton rdoCount;
        private RadioButton rdoMax;
        private RadioButton rdoMin;
        private RadioButton rdoAve;
        private RadioButton rdoSum;
        private Panel pnlGroup;
        private RadioButton rdoDay;
        private RadioButton rdoMonth;
        private RadioButton rdoYear;
        private RadioButton rdoCategory;
        private RadioButton rdoIndiCard;
        private RadioButton rdoAllCards;
        public Button btnNext;
        public Button btnBack;
        private Label label1;
        private Label label2;
        private Panel pnlIndiTally;
        private RadioButton rdoSScore;
        private RadioButton rdoPercent;
        private RadioButton rdoAsIs;
        private RadioButton rdoHour;

        public TallyCtrl(ChartForm chartform)
        {
            this.InitializeComponent();
            // InitializeComponent must run first because it creates the radios. A null
            // CategoryName or Date1Name disables the matching options, but rdoIndiCard starts
            // checked, so no disabled option is selected initially.
            if (chartform.CategoryName == null)
            {
                this.rdoCategory.Enabled = false;
            }
            if (chartform.Date1Name == null)
            {
                this.rdoYear.Enabled = false;
                this.rdoMonth.Enabled = false;
                this.rdoDay.Enabled = false;
                this.rdoHour.Enabled = false;
            }
            // This puts pnlIndiTally exactly over pnlGroupTally, so switching their visibility
            // swaps them in place.
            this.pnlIndiTally.Location = this.pnlGroupTally.Location;
        }

        /// <summary>
        /// Every grouping radio is wired here. Only the sender is tested, not its Checked state, so
        /// the handler also runs for the radio being cleared during a change.
        /// </summary>
        private void OnGroupCheckChanged(object sender, EventArgs e)
        {
            if (sender == this.rdoIndiCard)
            {
                this.pnlIndiTally.Visible = true;
                this.pnlGroupTally.Visible = false;
            }
            else
            {
                this.pnlIndiTally.Visible = false;
                this.pnlGroupTally.Visible = true;
            }
        }

        /// <summary>
        /// The radios are tested in a fixed order, and All is returned when none of them is
        /// checked, which covers rdoAllCards. For example, a checked rdoMonth yields Month.
        /// </summary>
        public TallyGroup TallyGroup
        {
            get
            {
                if (this.rdoIndiCard.Checked)
                {
                    return TallyGroup.Individual;
                }
                if (this.rdoCategory.Checked)
                {
                    return TallyGroup.Category;
                }
                if (this.rdoYear.Checked)
                {
                    return TallyGroup.Year;
                }
                if (this.rdoMonth.Checked)
                {
                    return TallyGroup.Month;
                }
                if (this.rdoDay.Checked)
                {
                    return TallyGroup.Day;
                }
                if (this.rdoHour.Checked)
                {
                    return TallyGroup.Hour;
                }
                return TallyGroup.All;
            }
        }

        /// <summary>
        /// This returns a value even while pnlGroupTally is hidden. Sum is the fallback and also
        /// the designer default.
        /// </summary>
        public GroupTallyWay GroupTallyWay
        {
            get
            {
                if (this.rdoAve.Checked)
                {
                    return GroupTallyWay.Average;
                }
                if (this.rdoMin.Checked)
                {
                    return GroupTallyWay.Minimum;
                }
                if (this.rdoMax.Checked)
                {
                    return GroupTallyWay.Maximum;
                }
                if (this.rdoCount.Checked)
                {
                    return GroupTallyWay.Count;
                }
                return GroupTallyWay.Sum;
            }
        }

        /// <summary>
        /// This is read regardless of which panel is visible. AsIs is the fallback and matches the
        /// checked rdoAsIs default.
        /// </summary>
        public IndiTallyWay IndiTallyWay
        {
            get
            {
                if (this.rdoPercent.Checked)
                {
                    return IndiTallyWay.Percentage;
                }
                if (this.rdoSScore.Checked)
                {
                    return IndiTallyWay.StandardScore;
                }
                return IndiTallyWay.AsIs;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(TallyCtrl));
            this.pnlGroupTally = new Panel();
            this.rdoCount = new RadioButton();
            this.rdoMax = new RadioButton();
            this.rdoMin = new RadioButton();
            this.rdoAve = new RadioButton();
            this.rdoSum = new RadioButton();
            this.pnlGroup = new Panel();
            this.rdoHour = new RadioButton();
            this.rdoDay = new RadioButton();
            this.rdoMonth = new RadioButton();
            this.rdoYear = new RadioButton();
            this.rdoCategory = new RadioButton();
            this.rdoIndiCard = new RadioButton();
            this.rdoAllCards = new RadioButton();
            this.btnNext = new Button();
            this.btnBack = new Button();
            this.label1 = new Label();
            this.label2 = new Label();
            this.pnlIndiTally = new Panel();
            this.rdoSScore = new RadioButton();
            this.rdoPercent = new RadioButton();
            this.rdoAsIs = new RadioButton();
            this.pnlGroupTally.SuspendLayout();
            this.pnlGroup.SuspendLayout();
            this.pnlIndiTally.SuspendLayout();
            base.SuspendLayout();
            this.pnlGroupTally.AccessibleDescription = null;
            this.pnlGroupTally.AccessibleName = null;
            manager.ApplyResources(this.pnlGroupTally, "pnlGroupTally");
            this.pnlGroupTally.BackgroundImage = null;
            this.pnlGroupTally.Controls.Add(this.rdoCount);
            this.pnlGroupTally.Controls.Add(this.rdoMax);
            this.pnlGroupTally.Controls.Add(this.rdoMin);
            this.pnlGroupTally.Controls.Add(this.rdoAve);
            this.pnlGroupTally.Controls.Add(this.rdoSum);
            this.pnlGroupTally.Font = null;
            this.pnlGroupTally.Name = "pnlGroupTally";
            this.rdoCount.AccessibleDescription = null;
            this.rdoCount.AccessibleName = null;
            manager.ApplyResources(this.rdoCount, "rdoCount");
            this.rdoCount.BackgroundImage = null;
            this.rdoCount.Font = null;
            this.rdoCount.Name = "rdoCount";
            this.rdoCount.UseVisualStyleBackColor = true;
            this.rdoMax.AccessibleDescription = null;
            this.rdoMax.AccessibleName = null;
            manager.ApplyResources(this.rdoMax, "rdoMax");
            this.rdoMax.BackgroundImage = null;
            this.rdoMax.Font = null;
            this.rdoMax.Name = "rdoMax";
            this.rdoMax.UseVisualStyleBackColor = true;
            this.rdoMin.AccessibleDescription = null;
            this.rdoMin.AccessibleName = null;
            manager.ApplyResources(this.rdoMin, "rdoMin");
            this.rdoMin.BackgroundImage = null;
            this.rdoMin.Font = null;
            this.rdoMin.Name = "rdoMin";
            this.rdoMin.UseVisualStyleBackColor = true;
            this.rdoAve.AccessibleDescription = null;
            this.rdoAve.AccessibleName = null;
            manager.ApplyResources(this.rdoAve, "rdoAve");
            this.rdoAve.BackgroundImage = null;
            this.rdoAve.Font = null;
            this.rdoAve.Name = "rdoAve";
            this.rdoAve.UseVisualStyleBackColor = true;
            this.rdoSum.AccessibleDescription = null;
            this.rdoSum.AccessibleName = null;
            manager.ApplyResources(this.rdoSum, "rdoSum");
            this.rdoSum.BackgroundImage = null;
            this.rdoSum.Checked = true;
            this.rdoSum.Font = null;
            this.rdoSum.Name = "rdoSum";
            this.rdoSum.TabStop = true;
            this.rdoSum.UseVisualStyleBackColor = true;
            this.pnlGroup.AccessibleDescription = null;
            this.pnlGroup.AccessibleName = null;
            manager.ApplyResources(this.pnlGroup, "pnlGroup");
            this.pnlGroup.BackgroundImage = null;
            this.pnlGroup.Controls.Add(this.rdoHour);
            this.pnlGroup.Controls.Add(this.rdoDay);
            this.pnlGroup.Controls.Add(this.rdoMonth);
            this.pnlGroup.Controls.Add(this.rdoYear);
            this.pnlGroup.Controls.Add(this.rdoCategory);
            this.pnlGroup.Controls.Add(this.rdoIndiCard);
            this.pnlGroup.Controls.Add(this.rdoAllCards);
            this.pnlGroup.Font = null;
            this.pnlGroup.Name = "pnlGroup";
            this.rdoHour.AccessibleDescription = null;
            this.rdoHour.AccessibleName = null;
            manager.ApplyResources(this.rdoHour, "rdoHour");
            this.rdoHour.BackgroundImage = null;
            this.rdoHour.Font = null;
            this.rdoHour.Name = "rdoHour";
            this.rdoHour.UseVisualStyleBackColor = true;
            this.rdoHour.CheckedChanged += new EventHandler(this.OnGroupCheckChanged);
            this.rdoDay.AccessibleDescription = null;
            this.rdoDay.AccessibleName = null;
            manager.ApplyResources(this.rdoDay, "rdoDay");
            this.rdoDay.BackgroundImage = null;
            this.rdoDay.Font = null;
            this.rdoDay.Name = "rdoDay";
            this.rdoDay.UseVisualStyleBackColor = true;
            this.rdoDay.CheckedChanged += new EventHandler(this.OnGroupCheckChanged);
            this.rdoMonth.AccessibleDescription = null;
            this.rdoMonth.AccessibleName = null;
            manager.ApplyResources(this.rdoMonth, "rdoMonth");
            this.rdoMonth.BackgroundImage = null;
            this.rdoMonth.Font = null;
            this.rdoMonth.Name = "rdoMonth";
            this.rdoMonth.UseVisualStyleBackColor = true;
            this.rdoMonth.CheckedChanged += new EventHandler(this.OnGroupCheckChanged);
            this.rdoYear.AccessibleDescription = null;
            this.rdoYear.AccessibleName = null;
            manager.ApplyResources(this.rdoYear, "rdoYear");
            this.rdoYear.BackgroundImage = null;
            this.rdoYear.Font = null;
            this.rdoYear.Name = "rdoYear";
            this.rdoYear.UseVisualStyleBackColor = true;
            this.rdoYear.CheckedChanged += new EventHandler(this.OnGroupCheckChanged);
            this.rdoCategory.AccessibleDescription = null;
            this.rdoCategory.AccessibleName = null;
            manager.ApplyResources(this.rdoCategory, "rdoCategory");
            this.rdoCategory.BackgroundImage = null;
            this.rdoCategory.Font = null;
            this.rdoCategory.Name = "rdoCategory";
            this.rdoCategory.UseVisualStyleBackColor = true;
            this.rdoCategory.CheckedChanged += new EventHandler(this.OnGroupCheckChanged);
            this.rdoIndiCard.AccessibleDescription = null;
            this.rdoIndiCard.AccessibleName = null;
            manager.ApplyResources(this.rdoIndiCard, "rdoIndiCard");
            this.rdoIndiCard.BackgroundImage = null;
            this.rdoIndiCard.Checked = true;
            this.rdoIndiCard.Font = null;
            this.rdoIndiCard.Name = "rdoIndiCard";
            this.rdoIndiCard.TabStop = true;
            this.rdoIndiCard.UseVisualStyleBackColor = true;
            this.rdoIndiCard.CheckedChanged += new EventHandler(this.OnGroupCheckChanged);
            this.rdoAllCards.AccessibleDescription = null;
            this.rdoAllCards.AccessibleName = null;
            manager.ApplyResources(this.rdoAllCards, "rdoAllCards");
            this.rdoAllCards.BackgroundImage = null;
            this.rdoAllCards.Font = null;
            this.rdoAllCards.Name = "rdoAllCards";
            this.rdoAllCards.UseVisualStyleBackColor = true;
            this.rdoAllCards.CheckedChanged += new EventHandler(this.OnGroupCheckChanged);
            this.btnNext.AccessibleDescription = null;
            this.btnNext.AccessibleName = null;
            manager.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.BackgroundImage = null;
            this.btnNext.Font = null;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnBack.AccessibleDescription = null;
            this.btnBack.AccessibleName = null;
            manager.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.BackgroundImage = null;
            this.btnBack.Font = null;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            manager.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            manager.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            this.pnlIndiTally.AccessibleDescription = null;
            this.pnlIndiTally.AccessibleName = null;
            manager.ApplyResources(this.pnlIndiTally, "pnlIndiTally");
            this.pnlIndiTally.BackgroundImage = null;
            this.pnlIndiTally.Controls.Add(this.rdoSScore);
            this.pnlIndiTally.Controls.Add(this.rdoPercent);
            this.pnlIndiTally.Controls.Add(this.rdoAsIs);
            this.pnlIndiTally.Font = null;
            this.pnlIndiTally.Name = "pnlIndiTally";
            this.rdoSScore.AccessibleDescription = null;
            this.rdoSScore.AccessibleName = null;
            manager.ApplyResources(this.rdoSScore, "rdoSScore");
            this.rdoSScore.BackgroundImage = null;
            this.rdoSScore.Font = null;
            this.rdoSScore.Name = "rdoSScore";
            this.rdoSScore.UseVisualStyleBackColor = true;
            this.rdoPercent.AccessibleDescription = null;
            this.rdoPercent.AccessibleName = null;
            manager.ApplyResources(this.rdoPercent, "rdoPercent");
            this.rdoPercent.BackgroundImage = null;
            this.rdoPercent.Font = null;
            this.rdoPercent.Name = "rdoPercent";
            this.rdoPercent.UseVisualStyleBackColor = true;
            this.rdoAsIs.AccessibleDescription = null;
            this.rdoAsIs.AccessibleName = null;
            manager.ApplyResources(this.rdoAsIs, "rdoAsIs");
            this.rdoAsIs.BackgroundImage = null;
            this.rdoAsIs.Checked = true;
            this.rdoAsIs.Font = null;
            this.rdoAsIs.Name = "rdoAsIs";
            this.rdoAsIs.TabStop = true;
            this.rdoAsIs.UseVisualStyleBackColor = true;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackgroundImage = null;
            base.Controls.Add(this.pnlIndiTally);
            base.Controls.Add(this.pnlGroupTally);
            base.Controls.Add(this.pnlGroup);
            base.Controls.Add(this.btnNext);
            base.Controls.Add(this.btnBack);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label1);
            this.Font = null;
            base.Name = "TallyCtrl";
            this.pnlGroupTally.ResumeLayout(false);
            this.pnlGroup.ResumeLayout(false);
            this.pnlIndiTally.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
