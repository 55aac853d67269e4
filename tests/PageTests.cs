/*
 * Exercises the single wizard pages: field selection and reordering in MultiDDListBox, the
 * grouping and tallying choices, the design page and each chart-style page. Pages inside a Wizard
 * are driven through its Click, Check and Tally helpers. Style pages and lists are instead created
 * alone by Shown on a visible form. Check sets named check boxes or radio buttons, and non-public
 * members such as MoveSelection and OnDragDrop are called through reflection. Each test then
 * compares the page's output, such as GetChartStyle, ChartSetting or item order, with expected
 * values.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ColorSelectorComponent;
using EvreMex.Plugin;
using EvreMex.Plugin.Chart;
using Xunit;

public class PageTests
{
    private static T Find<T>(Control page, string name) where T : Control
    {
        return Wizard.Find<T>(page, name);
    }

    /// <summary>
    /// Each name is first looked up as any ButtonBase. If that is not a CheckBox, the name is
    /// looked up again as a RadioButton, so one call can mix both kinds.
    /// </summary>
    private static void Check(Control page, params string[] names)
    {
        foreach (string name in names)
        {
            var box = Find<ButtonBase>(page, name) as CheckBox;
            if (box != null)
            {
                box.Checked = true;
            }
            else
            {
                Find<RadioButton>(page, name).Checked = true;
            }
        }
    }

    /// <summary>
    /// The page is placed on a form that is shown, so it has a handle and reports Visible and
    /// Enabled as it would on screen.
    /// </summary>
    private static T Shown<T>() where T : Control, new()
    {
        var page = new T();
        var form = new Form();
        form.Controls.Add(page);
        form.Show();
        return page;
    }

    /// <summary>
    /// Joins the item texts, so the list A to E reads ABCDE and an order can be asserted as one
    /// string.
    /// </summary>
    private static string Items(ListBox list)
    {
        return string.Concat(list.Items.Cast<string>());
    }

    private static MultiDDListBox List(params int[] selected)
    {
        MultiDDListBox list = Shown<MultiDDListBox>();
        // MultiExtended lets several items be selected at once, and the moves act on all of them
        // together.
        list.SelectionMode = SelectionMode.MultiExtended;
        list.Items.AddRange(new object[] { "A", "B", "C", "D", "E" });
        foreach (int i in selected)
        {
            list.SetSelected(i, true);
        }
        return list;
    }

    /// <summary>
    /// The slot is a gap counted in the list as it was before the move: 0 is before A and 4 is
    /// before E.
    /// </summary>
    private static void Drop(MultiDDListBox list, int slot)
    {
        Send(list, "MoveSelection", slot);
    }

    private static void Send(MultiDDListBox list, string method, object argument)
    {
        // MoveSelection and the drag methods are not public, so they are invoked by reflection
        // with their single argument.
        typeof(MultiDDListBox).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new[] { argument });
    }

    [Fact]
    public void FieldStepGivesTheSelectedFieldsInListOrder()
    {
        using (var w = new Wizard())
        {
            w.Click<ChartTypeCtrl>("btnNext");
            var list = Find<MultiDDListBox>(w.Page<TargetFieldCtrl>(), "list");
            // Stock, the third field, is selected and shifted up twice, so the list reads Stock,
            // Price, Weight. Index 2 is then Weight, which is added to the selection.
            list.SetSelected(2, true);
            list.ShiftSelection(-1);
            list.ShiftSelection(-1);
            list.SetSelected(2, true);
            w.Click<TargetFieldCtrl>("btnNext");

            Assert.Equal(new[] { "Stock", "Weight" }, w.Form.FieldData.Select(f => f.aliasname));
            // Leaving the step clears the selection, so coming back means all fields again.
            Assert.Empty(list.SelectedItems);
            w.Click<TallyCtrl>("btnBack");
            // The order made by the shifts is kept, so all fields come back as Stock, Price,
            // Weight.
            Assert.Equal(new[] { "Stock", "Price", "Weight" }, w.Page<TargetFieldCtrl>().GetSelectedField().Select(f => f.aliasname));
        }
    }

    [Fact]
    public void ListMovesKeepTheSelectedItemsTogetherInOrder()
    {
        MultiDDListBox list = List(0, 2);
        // With A and C selected, slot 4 is the gap before E. The two are lifted out, leaving B D
        // E, and put before E in their old order, giving BDACE with the moved pair selected at 2
        // and 3.
        Drop(list, 4);
        Assert.Equal("BDACE", Items(list));
        Assert.Equal(new[] { 2, 3 }, list.SelectedIndices.Cast<int>());

        list = List(3, 4);
        // D and E go into the gap before B, giving ADEBC.
        Drop(list, 1);
        Assert.Equal("ADEBC", Items(list));
        Assert.Equal(new[] { 1, 2 }, list.SelectedIndices.Cast<int>());

        list = List(0, 4);
        // A and E come from both ends into the gap before C: B C D remain and A E go before C,
        // giving BAECD.
        Drop(list, 2);
        Assert.Equal("BAECD", Items(list));
        Assert.Equal(new[] { 1, 2 }, list.SelectedIndices.Cast<int>());

        list = List(0, 1, 3);
        // When the gap lies inside the selection, A and B stay where they are and D moves before
        // C, giving ABDCE.
        Drop(list, 2);
        Assert.Equal("ABDCE", Items(list));
        Assert.Equal(new[] { 0, 1, 2 }, list.SelectedIndices.Cast<int>());

        list = List(1, 3, 4);
        // B, D and E go before C while A and C remain, giving ABDEC with the three selected at 1
        // to 3.
        Drop(list, 2);
        Assert.Equal("ABDEC", Items(list));
        Assert.Equal(new[] { 1, 2, 3 }, list.SelectedIndices.Cast<int>());

        // A drag that passes the blank area below the last item and comes back drops where it ends.
        list = List(4);
        list.Height = 200;
        // A height of 200 leaves empty space below E. The cursor visits that space 20 pixels under
        // E and then stops 2 pixels into B, and OnQueryContinueDrag is raised at each point.
        foreach (int y in new[] { list.GetItemRectangle(4).Bottom + 20, list.GetItemRectangle(1).Top + 2 })
        {
            Cursor.Position = list.PointToScreen(new Point(5, y));
            Send(list, "OnQueryContinueDrag", new QueryContinueDragEventArgs(1, false, DragAction.Continue));
        }
        Send(list, "OnDragDrop", new DragEventArgs(new DataObject(list), 0, 0, 0, DragDropEffects.Move, DragDropEffects.Move));
        // E is dropped at slot 1, before B, giving AEBCD.
        Assert.Equal("AEBCD", Items(list));

        list = List(1, 3);
        // Shifting B and D down by one swaps each of them with the item below, giving ACBED.
        list.ShiftSelection(1);
        Assert.Equal("ACBED", Items(list));
        // D is now last, so a second shift down leaves the whole list unchanged, including B.
        list.ShiftSelection(1);
        Assert.Equal("ACBED", Items(list));
        list.ShiftSelection(-1);
        // Shifting up undoes the first move, and the selection follows the items back to 1 and 3.
        Assert.Equal("ABCDE", Items(list));
        Assert.Equal(new[] { 1, 3 }, list.SelectedIndices.Cast<int>());
    }

    [Fact]
    public void TallyStepGreysWhatTheTableCannotServeAndShowsTheMatchingPanel()
    {
        // With CategoryName and Date1 passed to the held table, the category grouping and every
        // date grouping are disabled. The second wizard, on the default sample table, has
        // category, year and hour enabled.
        using (var w = new Wizard(new HeldTable(DBAttrType.CategoryName | DBAttrType.Date1)))
        {
            w.Click<ChartTypeCtrl>("btnNext");
            w.Click<TargetFieldCtrl>("btnNext");
            TallyCtrl page = w.Page<TallyCtrl>();

            Assert.Equal(new[] { true, true, false, false, false, false, false },
                new[] { "rdoIndiCard", "rdoAllCards", "rdoCategory", "rdoYear", "rdoMonth", "rdoDay", "rdoHour" }.Select(n => Find<RadioButton>(page, n).Enabled));
            // The individual grouping is chosen at the start, so its panel is the one shown first.
            Assert.True(Find<Panel>(page, "pnlIndiTally").Visible);
            Assert.False(Find<Panel>(page, "pnlGroupTally").Visible);

            Check(page, "rdoAllCards", "rdoAve");
            Assert.False(Find<Panel>(page, "pnlIndiTally").Visible);
            Assert.True(Find<Panel>(page, "pnlGroupTally").Visible);
            // The two tally panels share one location, and only the panel for the chosen grouping
            // is visible.
            Assert.Equal(Find<Panel>(page, "pnlGroupTally").Location, Find<Panel>(page, "pnlIndiTally").Location);
            Assert.Equal(TallyGroup.All, page.TallyGroup);
            Assert.Equal(GroupTallyWay.Average, page.GroupTallyWay);
        }
        using (var w = new Wizard())
        {
            w.Click<ChartTypeCtrl>("btnNext");
            w.Click<TargetFieldCtrl>("btnNext");
            Assert.All(new[] { "rdoCategory", "rdoYear", "rdoHour" }, n => Assert.True(Find<RadioButton>(w.Page<TallyCtrl>(), n).Enabled));
        }
    }

    [Fact]
    public void DesignStepCarriesEveryChoiceToTheSetting()
    {
        using (var w = new Wizard())
        {
            w.Tally("rdoMonth", "rdoSum");
            ChartDesignCtrl page = w.Page<ChartDesignCtrl>();
            Find<TextBox>(page, "txtChartTitle").Text = "Sales";

            // The top colour through its drop-down: the second box of the grid is green.
            var top = Find<ColorPickerButton>(page, "clrTop");
            top.Checked = true;
            // The drop-down is kept in the private field cs, and its first item hosts the colour
            // grid control.
            var dropdown = (ToolStripDropDown)typeof(ColorPickerButton).GetField("cs", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(top);
            Control grid = ((ToolStripControlHost)dropdown.Items[0]).Control;
            // Moving to (20, 8) inside the grid makes that box the hovered one, and the click then
            // picks it.
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.None, 0, 20, 8, 0) });
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { EventArgs.Empty });
            Assert.Equal(Color.Green, top.Color);

            Check(page, "rdoCustomClr", "chkShowLegend", "chkShowValue", "rdoHorizontal");
            // Draw 3D is cleared, while grid and scale break keep their starting values, both of
            // which end up true in the setting.
            Find<CheckBox>(page, "chkDraw3D").Checked = false;
            Color[] colors = { Color.Red, Color.Blue, Color.Gold };
            // The panel holds one ColorPickerButton per series, three for the month tally, and
            // each gets one colour in order.
            ColorPickerButton[] rows = Find<Panel>(page, "pnlCustomClrBase").Controls.OfType<ColorPickerButton>().ToArray();
            for (int i = 0; i < rows.Length; i++)
            {
                rows[i].Color = colors[i];
            }
            w.Click<ChartDesignCtrl>("btnNext");

            ChartSetting s = page.ChartSetting;
            Assert.Equal("Sales", s.charttitle);
            // The end colour is not touched and stays White.
            Assert.Equal(new[] { Color.Green, Color.White }, new[] { s.color_s, s.color_e });
            Assert.Equal(ChartColorPalette.None, s.palette);
            Assert.Equal(colors, s.customcolors);
            Assert.Equal(new[] { true, true, false, true, true }, new[] { s.showlegend, s.showvalue, s.draw3d, s.drawgrid, s.scalebreak });
            // Horizontal together with the bar page's starting stacked layout gives StackedBar.
            Assert.Equal(new BarStyle { charttype = SeriesChartType.StackedBar }, s.style);
        }
    }

    [Fact]
    public void DesignStepHasAColourRowPerSeriesAndKeepsThePresetPalette()
    {
        using (var w = new Wizard())
        {
            w.Tally("rdoAllCards", "rdoSum");
            ChartDesignCtrl page = w.Page<ChartDesignCtrl>();
            // A tally over all cards has one series, so there is one colour row, labelled with the
            // way's name.
            Assert.Equal(new[] { "Sum" }, Find<Panel>(page, "pnlCustomClrBase").Controls.OfType<Label>().Select(l => l.Text));

            // Preset index 2 is Grayscale, and choosing a preset leaves customcolors null.
            Find<ComboBox>(page, "cmbPresetClr").SelectedIndex = 2;
            w.Click<ChartDesignCtrl>("btnNext");
            Assert.Equal(ChartColorPalette.Grayscale, page.ChartSetting.palette);
            Assert.Null(page.ChartSetting.customcolors);

            w.Click<ResultCtrl>("btnBack");
            // Going back and recalculating by month rebuilds the rows on the same design page, one
            // per field, each labelled with the alias and the field name in brackets.
            w.Click<ChartDesignCtrl>("btnBack");
            w.Check<TallyCtrl>("rdoMonth");
            w.Calculate();
            Assert.Equal(new[] { "Price (PRICE)", "Weight (WEIGHT)", "Stock (STOCK)" }, Find<Panel>(page, "pnlCustomClrBase").Controls.OfType<Label>().Select(l => l.Text));
        }
    }

    [Fact]
    public void BarStylePageGivesTheChartTypeOfEachAllowedCombination()
    {
        // Shown alone, the bar page starts as stacked, vertical and by value, which is
        // StackedColumn.
        BarStyleCtrl page = Shown<BarStyleCtrl>();
        Assert.Equal(SeriesChartType.StackedColumn, ((BarStyle)page.GetChartStyle()).charttype);
        Check(page, "rdo100per");
        Assert.Equal(SeriesChartType.StackedColumn100, ((BarStyle)page.GetChartStyle()).charttype);
        Check(page, "rdoHorizontal");
        Assert.Equal(SeriesChartType.StackedBar100, ((BarStyle)page.GetChartStyle()).charttype);
        // Side by side has no 100%: it goes back to values and is locked.
        Check(page, "rdoSeparate");
        Assert.False(Find<Panel>(page, "pnl100p").Enabled);
        Assert.Equal(SeriesChartType.Bar, ((BarStyle)page.GetChartStyle()).charttype);
        Check(page, "rdoVertical", "rdoCylinder");
        // The cylinder choice is a flag beside the chart type, so the style is Column with
        // isCylinder set.
        Assert.Equal(new BarStyle { charttype = SeriesChartType.Column, isCylinder = true }, page.GetChartStyle());
        Check(page, "rdoStack");
        // Going back to stacked unlocks the 100% choice again.
        Assert.True(Find<Panel>(page, "pnl100p").Enabled);
    }

    [Fact]
    public void AreaStylePageAllowsSplineOnlySideBySide()
    {
        AreaStyleCtrl page = Shown<AreaStyleCtrl>();
        Assert.Equal(SeriesChartType.Area, ((AreaStyle)page.GetChartStyle()).charttype);
        Check(page, "rdoStack");
        Assert.Equal(SeriesChartType.StackedArea, ((AreaStyle)page.GetChartStyle()).charttype);
        Check(page, "rdo100p");
        // Each choice keeps the earlier ones, so stack followed by 100% gives StackedArea100.
        Assert.Equal(SeriesChartType.StackedArea100, ((AreaStyle)page.GetChartStyle()).charttype);
        Check(page, "rdoSpline");
        // Spline overrides stacking: the type becomes SplineArea, and the style and stack panels
        // are disabled.
        Assert.Equal(SeriesChartType.SplineArea, ((AreaStyle)page.GetChartStyle()).charttype);
        Assert.False(Find<Panel>(page, "pnlStyle").Enabled);
        Assert.False(Find<Panel>(page, "pnlStack").Enabled);
    }

    [Fact]
    public void PyramidStylePageOffersHeightOrWidthOnlyForAFunnel()
    {
        PyramidStyleCtrl page = Shown<PyramidStyleCtrl>();
        // The start is a round pyramid with Y as height, and the height-or-width choice stays
        // locked while a pyramid is chosen.
        Assert.Equal(new PyramidStyle { charttype = SeriesChartType.Pyramid, y_is_height = true, circle = true }, page.GetChartStyle());
        Assert.False(Find<Panel>(page, "pnlTarget").Enabled);
        Check(page, "rdoFunnel", "rdoWidth", "rdoSquare", "chkGap");
        Assert.True(Find<Panel>(page, "pnlTarget").Enabled);
        // For a funnel, the width, square and gap choices give y_is_height and circle false and
        // gap true.
        Assert.Equal(new PyramidStyle { charttype = SeriesChartType.Funnel, gap = true }, page.GetChartStyle());
    }

    [Fact]
    public void LinePieAndRadarPagesGiveTheirChoices()
    {
        LineStyleCtrl line = Shown<LineStyleCtrl>();
        Assert.Equal(new LineStyle { charttype = SeriesChartType.Line }, line.GetChartStyle());
        Check(line, "rdoStepline");
        Assert.Equal(new LineStyle { charttype = SeriesChartType.StepLine }, line.GetChartStyle());
        Check(line, "rdoSpline");
        Assert.Equal(new LineStyle { charttype = SeriesChartType.Spline }, line.GetChartStyle());
        Check(line, "rdoPCircle");
        // Point markers come in circle and square. Only the circle sets circlepoint, while the
        // square is a plain Point.
        Assert.Equal(new LineStyle { charttype = SeriesChartType.Point, circlepoint = true }, line.GetChartStyle());
        Check(line, "rdoPSquare");
        Assert.Equal(new LineStyle { charttype = SeriesChartType.Point }, line.GetChartStyle());

        PieStyleCtrl pie = Shown<PieStyleCtrl>();
        // The explode value starts at -1, and labels start inside.
        Assert.Equal(new PieStyle { charttype = SeriesChartType.Pie, explode = -1, label_inside = true }, pie.GetChartStyle());
        Check(pie, "rdoDoughnut", "rdoOutside");
        Find<NumericUpDown>(pie, "numExplode").Value = 3;
        // The spinner counts slices from 1, while explode is an index from 0 as CreateChart reads
        // it, so 3 becomes 2.
        Assert.Equal(new PieStyle { charttype = SeriesChartType.Doughnut, explode = 2 }, pie.GetChartStyle());

        RadarStyleCtrl radar = Shown<RadarStyleCtrl>();
        // Radar choices are carried as strings naming the drawing style and the area shape, and
        // the point choice gives Marker.
        Assert.Equal(new RadarStyle { style = "Line", areastyle = "Polygon" }, radar.GetChartStyle());
        Check(radar, "rdoPoint", "rdoCircle");
        Assert.Equal(new RadarStyle { style = "Marker", areastyle = "Circle" }, radar.GetChartStyle());
        Check(radar, "rdoArea");
        Assert.Equal("Area", ((RadarStyle)radar.GetChartStyle()).style);
    }
}
