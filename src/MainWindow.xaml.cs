/*
 * Runs the sheet music editor window. It builds one SheetMusicView and uses it as both the
 * DataContext and the property grid's selected object, then has it draw into workArea. Every edit
 * made in the grid goes through PropertyWindow_PropertyValueChanged, which requires at least one
 * output type to stay selected and range-checks every numeric setting. It redraws only when all
 * checks pass. Preset buttons let the view reconfigure itself through the grid, reselect it and
 * redraw; the view's ProcessingPresetButtonClick flag makes the change handler skip its work.
 * Printing temporarily doubles the drawing's scale, lays it out to the printer's printable area,
 * then restores the screen layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Xceed.Wpf.Toolkit.PropertyGrid;
using System.Printing;
using System.Runtime.InteropServices;


namespace BlankSheetMusic
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Binds to a native export of validateSnBSMM.dll by its exact entry point name. The name
        /// must match the export character for character. If the DLL cannot be found the first call
        /// throws DllNotFoundException, and if the name does not match it throws
        /// EntryPointNotFoundException.
        /// </summary>
        [DllImport("validateSnBSMM.dll", EntryPoint = "?fnvalidateSN@@YAHXZ", CharSet = CharSet.Auto)]
        public static extern int fnvalidateSN();

        /// <summary>
        /// The single view model shared by the DataContext, the property grid and every handler
        /// below. Within this class it is assigned only in DisplayDefaultSheet, so every event
        /// handler relies on the constructor having created it first.
        /// </summary>
        public SheetMusicView _smv;

        public MainWindow()
        {
            // The native call runs before InitializeComponent, so any exception it throws leaves
            // the constructor with no controls built, and the window cannot be shown.
            fnvalidateSN();
            // Creates the named XAML elements such as workArea, PropertyWindow and gridWorkArea.
            // DisplayDefaultSheet draws into workArea, so it must come after this call.
            InitializeComponent();
            DisplayDefaultSheet();
            // Giving the grid the same instance that Display reads from means grid edits land
            // directly on the object that is drawn; the change handler then only decides whether
            // to redraw.
            PropertyWindow.SelectedObject = _smv;
        }

        /// <summary>
        /// Creates a fresh view model with its own default settings and draws it once, so the
        /// window opens with a sheet already visible.
        /// </summary>
        private void DisplayDefaultSheet()
        {

            _smv = new SheetMusicView();
            // Lets the XAML bindings resolve against the view model, so bound controls read and
            // write the same settings the grid edits.
            this.DataContext = _smv;
            // Renders the sheet into workArea. The same call is repeated after every accepted edit
            // and after every preset, so the drawing always reflects the current settings in _smv.
            _smv.Display(workArea);
        }

        /// <summary>
        /// Handles binding validation errors raised by the XAML. Acting only on Added shows one
        /// message when a rule first fails. Nothing is shown when the error is later Removed
        /// because the input was corrected.
        /// </summary>
        private void validationError(object sender, ValidationErrorEventArgs e)
        {
            if (e.Action == ValidationErrorEventAction.Added)
            {
                // ErrorContent holds whatever the failing validation rule supplied, usually its
                // message, and ToString turns it into the text of the box.
                MessageBox.Show(e.Error.ErrorContent.ToString());
            }
        }

        private void btnPrint_Click(object sender, RoutedEventArgs e)
        {

            // A new dialog is created per click, so printer choices are not carried over between
            // print jobs.
            PrintDialog printDialog = new PrintDialog();

            // ShowDialog returns a nullable bool, and GetValueOrDefault turns null into false.
            // Only an explicit confirmation prints; a cancel leaves the layout untouched.
            if (printDialog.ShowDialog().GetValueOrDefault() == true)
            {
                // gridWorkArea is hidden while workArea is rescaled and printed, and made visible
                // again once printing has been handed off.
                gridWorkArea.Visibility = Visibility.Hidden;
                // The 2x scale is set before Measure so that layout sees the doubled size. For
                // example, content 300 units wide on screen is measured as 600 units against the
                // printable width.
                workArea.LayoutTransform = new System.Windows.Media.ScaleTransform(2, 2);
                const int margin = 0;
                // PrintableAreaWidth and PrintableAreaHeight are in device-independent units of
                // 1/96 inch, so a page with an 8 inch printable width gives 768.
                var size = new Size(printDialog.PrintableAreaWidth,
                                    printDialog.PrintableAreaHeight);
                workArea.Measure(size);
                // Arranging at the origin with a zero margin places workArea's top-left corner at
                // the corner of the printable area, sized to fill it.
                workArea.Arrange(new Rect(margin, margin, size.Width, size.Height));

                // Prints workArea as it was just measured and arranged. The string is the job
                // description shown in the print queue.
                printDialog.PrintVisual(workArea, "Sheet Music Maker");
                // Clearing the transform returns workArea to its on-screen scale; the next layout
                // pass re-measures it for the window instead of the page.
                workArea.LayoutTransform = null;
                gridWorkArea.Visibility = Visibility.Visible;
            }
        }

        private void RestartOnError()
        {
        }

        /// <summary>
        /// Runs after each property edit in the grid. It rejects an empty set of output types,
        /// checks every numeric setting against fixed bounds, reports all failures together, and
        /// redraws only when nothing failed.
        /// </summary>
        private void PropertyWindow_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            // While the view reports that a preset is being applied, the edits the preset makes
            // are neither validated nor drawn one by one. The preset's click handler redraws once
            // when it finishes.
            if (_smv.ProcessingPresetButtonClick) { return; }

            // the user has deselected choice of output
            // not allowed. we must have at least one choice to display
            if (    !_smv.ShowChordGrids
                &&  !_smv.ShowTrebleClef
                &&  !_smv.ShowBassClef
                && !_smv.ShowTabTrebleClef
                && !_smv.ShowTabBassClef)
            {
                // The edited value has already been written to _smv by the grid. Returning here
                // only skips the redraw, so the sheet keeps showing the last accepted layout.
                MessageBox.Show("At least one of Chord Grids, Treble Clef, Bass Clef, Tab Treble Clef or Tab Bass Clef must be checked.");
                return;
            }

            // validate the users input for each setting available to customize
            // margin left
            PropertyGrid pgc = (PropertyGrid)sender;
            // Gathers every failure message, so the user sees all problems in one box rather than
            // one box per problem.
            StringBuilder sb = new StringBuilder();

            // All settings are re-checked on every change, not only the one just edited, so an
            // earlier bad value keeps being reported until it is corrected. Each block looks a
            // property up by name and applies up to three tests. A non-null value can trip at most
            // one of the above-maximum and below-minimum tests; a null value trips only the blank
            // test.
            PropertyItem propertyItemSender = pgc.Properties.Where(c => c.Name == "MarginLeft").FirstOrDefault();
            // Left margin must lie in 0 to 100. For example, 150 adds "cannot exceed 100", -5 adds
            // "cannot be less than 0", and 40 passes silently.
            if (propertyItemSender.Name == "MarginLeft" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Margin Left cannot exceed 100");
            }
            if (propertyItemSender.Name == "MarginLeft" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Margin Left cannot be less than 0");
            }
            if (propertyItemSender.Name == "MarginLeft" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Margin Left cannot be blank");
            }

            propertyItemSender = pgc.Properties.Where(c => c.Name == "MarginRight").FirstOrDefault();
            // This upper-bound test has no null check. Convert.ToInt16(null) returns 0, which is
            // never above 100, so a blank right margin still produces only the blank message.
            if (propertyItemSender.Name == "MarginRight" && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Margin Right cannot exceed 100");
            }
            if (propertyItemSender.Name == "MarginRight" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Margin Right cannot be less than 0");
            }
            if (propertyItemSender.Name == "MarginRight" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Margin Right cannot be blank");
            }

            // Top and bottom margins follow the same 0 to 100 rule and the same three-test pattern
            // as the left and right margins.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "MarginTop").FirstOrDefault();
            if (propertyItemSender.Name == "MarginTop" && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Margin Top cannot exceed 100");
            }
            if (propertyItemSender.Name == "MarginTop" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Margin Top cannot be less than 0");
            }
            if (propertyItemSender.Name == "MarginTop" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Margin Top cannot be blank");
            }

            propertyItemSender = pgc.Properties.Where(c => c.Name == "MarginBottom").FirstOrDefault();
            if (propertyItemSender.Name == "MarginBottom" && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Margin Bottom cannot exceed 100");
            }
            if (propertyItemSender.Name == "MarginBottom" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Margin Bottom cannot be less than 0");
            }
            if (propertyItemSender.Name == "MarginBottom" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Margin Bottom cannot be blank");
            }

            // The gap between chord grids uses the 0 to 100 bounds shared by the margins.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBetweenGrids").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBetweenGrids" && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space Between Grids cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceBetweenGrids" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space Between Grids cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceBetweenGrids" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space Between Grids cannot be blank");
            }

            // Grid strings must lie in 2 to 10. For example, 1 adds "cannot be less than 2" and 11
            // adds "cannot exceed 10".
            propertyItemSender = pgc.Properties.Where(c => c.Name == "GridNumberOfStrings").FirstOrDefault();
            // If the value is fractional, Convert.ToInt16 rounds it to the nearest integer before
            // comparing, with halves going to the even neighbour. So 10.5 becomes 10 and passes,
            // while 10.6 becomes 11 and fails.
            if ((propertyItemSender.Name == "GridNumberOfStrings") && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Grid Number Of Strings cannot exceed 10");
            }
            if (propertyItemSender.Name == "GridNumberOfStrings" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 2)
            {
                sb.AppendLine("Grid Number Of Strings cannot be less than 2");
            }
            if (propertyItemSender.Name == "GridNumberOfStrings" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Grid Number Of Strings cannot be blank");
            }

            // Frets per grid use the same 2 to 10 range as strings.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "GridNumberOfFrets").FirstOrDefault();
            if (propertyItemSender.Name == "GridNumberOfFrets" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Grid Number Of Frets cannot exceed 10");
            }
            if (propertyItemSender.Name == "GridNumberOfFrets" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 2)
            {
                sb.AppendLine("Grid Number Of Frets cannot be less than 2");
            }
            if (propertyItemSender.Name == "GridNumberOfFrets" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Grid Number Of Frets cannot be blank");
            }

            // The spacing between grid strings, and between frets below, must each lie in 2 to 10.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "GridSpaceBetweenStrings").FirstOrDefault();
            if (propertyItemSender.Name == "GridSpaceBetweenStrings" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Grid Space Between Strings cannot exceed 10");
            }
            if (propertyItemSender.Name == "GridSpaceBetweenStrings" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 2)
            {
                sb.AppendLine("Grid Space Between Strings cannot be less than 2");
            }
            if (propertyItemSender.Name == "GridSpaceBetweenStrings" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Grid Space Between Strings cannot be blank");
            }

            propertyItemSender = pgc.Properties.Where(c => c.Name == "GridSpaceBetweenFrets").FirstOrDefault();
            if (propertyItemSender.Name == "GridSpaceBetweenFrets" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Grid SpaceBetween Frets cannot exceed 10");
            }
            if (propertyItemSender.Name == "GridSpaceBetweenFrets" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 2)
            {
                sb.AppendLine("Grid Space Between Frets cannot be less than 2");
            }
            if (propertyItemSender.Name == "GridSpaceBetweenFrets" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Grid Space Between Frets cannot be blank");
            }

            // The space before and after a chord grid uses the 0 to 100 bounds, so a value of 0 is
            // allowed.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBeforeGrid").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBeforeGrid" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space Before Grid cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceBeforeGrid" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space Before Grid cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceBeforeGrid" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space Before Grid cannot be blank");
            }

            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceAfterGrid").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceAfterGrid" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space After Grid cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceAfterGrid" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space After Grid cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceAfterGrid" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space After Grid cannot be blank");
            }

            // Grid line thickness is limited to 1 to 5. Zero is rejected, so a drawn grid always
            // has visible lines.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "LineThicknessGrid").FirstOrDefault();
            if (propertyItemSender.Name == "LineThicknessGrid" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 5)
            {
                sb.AppendLine("Grid Line Thickness cannot exceed 5");
            }
            if (propertyItemSender.Name == "LineThicknessGrid" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Grid Line Thickness cannot be less than 1");
            }
            if (propertyItemSender.Name == "LineThicknessGrid" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Grid Line Thickness cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "NumberOfLinesTc").FirstOrDefault();
            if (propertyItemSender.Name == "NumberOfLinesTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Treble Number Of Lines cannot exceed 10");
            }
            if (propertyItemSender.Name == "NumberOfLinesTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 2)
            {
                sb.AppendLine("Treble Number Of Lines cannot be less than 2");
            }
            if (propertyItemSender.Name == "NumberOfLinesTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Treble Number Of Lines cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "LineThicknessTc").FirstOrDefault();
            if (propertyItemSender.Name == "LineThicknessTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 5)
            {
                sb.AppendLine("Treble Line Thickness cannot exceed 5");
            }
            if (propertyItemSender.Name == "LineThicknessTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Treble Line Thickness cannot be less than 1");
            }
            if (propertyItemSender.Name == "LineThicknessTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Treble Line Thickness cannot be blank");
            }

            // Staff line spacing has a lower bound of 1, unlike the grid string and fret spacing,
            // which require at least 2.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBetweenLinesTc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBetweenLinesTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Space Between Lines cannot exceed 10");
            }
            if (propertyItemSender.Name == "SpaceBetweenLinesTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Space Between Lines cannot be less than 1");
            }
            if (propertyItemSender.Name == "SpaceBetweenLinesTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space Between Lines cannot be blank");
            }

            // Space before the treble staff may be 0, so the staff can sit directly against
            // whatever is drawn above it.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBeforeTc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBeforeTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space Before Treble cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceBeforeTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space Before Treble cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceBeforeTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space Before Treble cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceAfterTc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceAfterTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space After Treble cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceAfterTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space After Treble cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceAfterTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space After Treble cannot be blank");
            }


            // Measures per treble staff must lie in 1 to 10. For example, 0 adds "cannot be less
            // than 1".
            propertyItemSender = pgc.Properties.Where(c => c.Name == "MeasuresPerStaffTc").FirstOrDefault();
            if (propertyItemSender.Name == "MeasuresPerStaffTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Measures Per Staff Treble cannot exceed 10");
            }
            if (propertyItemSender.Name == "MeasuresPerStaffTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Measures Per Staff Treble cannot be less than 1");
            }
            if (propertyItemSender.Name == "MeasuresPerStaffTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Measures Per Staff Treble cannot be blank");
            }


            // The tab treble staff is checked with the same bounds as the treble staff; only the
            // property names and the message wording differ.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "NumberOfLinesTabTc").FirstOrDefault();
            if ((propertyItemSender.Name == "NumberOfLinesTabTc") && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Tab Treble Number Of Lines cannot exceed 10");
            }
            if (propertyItemSender.Name == "NumberOfLinesTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 2)
            {
                sb.AppendLine("Tab Treble Number Of Lines cannot be less than 2");
            }
            if (propertyItemSender.Name == "NumberOfLinesTabTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Tab Treble Number Of Lines cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "LineThicknessTabTc").FirstOrDefault();
            if (propertyItemSender.Name == "LineThicknessTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 5)
            {
                sb.AppendLine("Tab Treble Line Thickness cannot exceed 5");
            }
            if (propertyItemSender.Name == "LineThicknessTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Tab Treble Line Thickness cannot be less than 1");
            }
            if (propertyItemSender.Name == "LineThicknessTabTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Tab Treble Line Thickness cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBetweenLinesTabTc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBetweenLinesTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Tab Treble Space Between Lines cannot exceed 10");
            }
            if (propertyItemSender.Name == "SpaceBetweenLinesTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Tab Treble Space Between Lines cannot be less than 1");
            }
            if (propertyItemSender.Name == "SpaceBetweenLinesTabTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Tab Treble Space Between Lines cannot be blank");
            }


            // Space before and after the tab treble staff follow the 0 to 100 rule.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBeforeTabTc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBeforeTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space Before Tab Treble cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceBeforeTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space Before Tab Treble cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceBeforeTabTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space Before Tab Treble cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceAfterTabTc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceAfterTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space After Tab Treble cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceAfterTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space After Tab Treble cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceAfterTabTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space After Tab Treble cannot be blank");
            }


            // Measures per tab treble staff must lie in 1 to 10.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "MeasuresPerStaffTabTc").FirstOrDefault();
            if (propertyItemSender.Name == "MeasuresPerStaffTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Measures Per Staff Tab Treble cannot exceed 10");
            }
            if (propertyItemSender.Name == "MeasuresPerStaffTabTc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Measures Per Staff Tab Treble cannot be less than 1");
            }
            if (propertyItemSender.Name == "MeasuresPerStaffTabTc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Measures Per Staff Tab Treble cannot be blank");
            }


            // The tab bass staff uses the treble bounds again, starting with 2 to 10 lines.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "NumberOfLinesTabBc").FirstOrDefault();
            if ((propertyItemSender.Name == "NumberOfLinesTabBc") && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Tab Bass Number Of Lines cannot exceed 10");
            }
            if (propertyItemSender.Name == "NumberOfLinesTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 2)
            {
                sb.AppendLine("Tab Bass Number Of Lines cannot be less than 2");
            }
            if (propertyItemSender.Name == "NumberOfLinesTabBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Tab Bass Number Of Lines cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "LineThicknessTabBc").FirstOrDefault();
            if (propertyItemSender.Name == "LineThicknessTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 5)
            {
                sb.AppendLine("Tab Bass Line Thickness cannot exceed 5");
            }
            if (propertyItemSender.Name == "LineThicknessTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Tab Bass Line Thickness cannot be less than 1");
            }
            if (propertyItemSender.Name == "LineThicknessTabBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Tab Bass Line Thickness cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBetweenLinesTabBc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBetweenLinesTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Tab Bass Space Between Lines cannot exceed 10");
            }
            if (propertyItemSender.Name == "SpaceBetweenLinesTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Tab Bass Space Between Lines cannot be less than 1");
            }
            if (propertyItemSender.Name == "SpaceBetweenLinesTabBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Tab Bass Space Between Lines cannot be blank");
            }


            // Space before and after the tab bass staff follow the 0 to 100 rule.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBeforeTabBc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBeforeTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space Before Tab Bass cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceBeforeTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space Before Tab Bass cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceBeforeTabBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space Before Tab Bass cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceAfterTabBc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceAfterTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space After Tab Bass cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceAfterTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space After Tab Bass cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceAfterTabBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space After Tab Bass cannot be blank");
            }


            // Measures per tab bass staff must lie in 1 to 10.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "MeasuresPerStaffTabBc").FirstOrDefault();
            if (propertyItemSender.Name == "MeasuresPerStaffTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Measures Per Staff Tab Bass cannot exceed 10");
            }
            if (propertyItemSender.Name == "MeasuresPerStaffTabBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Measures Per Staff Tab Bass cannot be less than 1");
            }
            if (propertyItemSender.Name == "MeasuresPerStaffTabBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Measures Per Staff Tab Bass cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "NumberOfLinesBc").FirstOrDefault();
            if ((propertyItemSender.Name == "NumberOfLinesBc") && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Bass Number Of Lines cannot exceed 10");
            }
            if (propertyItemSender.Name == "NumberOfLinesBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 2)
            {
                sb.AppendLine("Bass Number Of Lines cannot be less than 2");
            }
            if (propertyItemSender.Name == "NumberOfLinesBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Bass Number Of Lines cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "LineThicknessBc").FirstOrDefault();
            if (propertyItemSender.Name == "LineThicknessBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 5)
            {
                sb.AppendLine("Bass Line Thickness cannot exceed 5");
            }
            if (propertyItemSender.Name == "LineThicknessBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Bass Line Thickness cannot be less than 1");
            }
            if (propertyItemSender.Name == "LineThicknessBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Bass Line Thickness cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBetweenLinesBc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBetweenLinesBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Bass Space Between Lines cannot exceed 10");
            }
            if (propertyItemSender.Name == "SpaceBetweenLinesBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Bass Space Between Lines cannot be less than 1");
            }
            if (propertyItemSender.Name == "SpaceBetweenLinesBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Bass Space Between Lines cannot be blank");
            }


            // Space before and after the bass staff follow the 0 to 100 rule.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceBeforeBc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceBeforeBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space Before Bass cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceBeforeBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space Before Bass cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceBeforeBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space Before Bass cannot be blank");
            }


            propertyItemSender = pgc.Properties.Where(c => c.Name == "SpaceAfterBc").FirstOrDefault();
            if (propertyItemSender.Name == "SpaceAfterBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 100)
            {
                sb.AppendLine("Space After Bass cannot exceed 100");
            }
            if (propertyItemSender.Name == "SpaceAfterBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 0)
            {
                sb.AppendLine("Space After Bass cannot be less than 0");
            }
            if (propertyItemSender.Name == "SpaceAfterBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Space After Bass cannot be blank");
            }

            // Measures per bass staff, the last setting checked, must lie in 1 to 10.
            propertyItemSender = pgc.Properties.Where(c => c.Name == "MeasuresPerStaffBc").FirstOrDefault();
            if (propertyItemSender.Name == "MeasuresPerStaffBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) > 10)
            {
                sb.AppendLine("Measures Per Staff Bass cannot exceed 10");
            }
            if (propertyItemSender.Name == "MeasuresPerStaffBc" && propertyItemSender.Value != null && Convert.ToInt16(propertyItemSender.Value) < 1)
            {
                sb.AppendLine("Measures Per Staff Bass cannot be less than 1");
            }
            if (propertyItemSender.Name == "MeasuresPerStaffBc" && propertyItemSender.Value == null)
            {
                sb.AppendLine("Measures Per Staff Bass cannot be blank");
            }


            // Any failure shows every collected message in one box and skips the redraw. The
            // rejected values stay in _smv, so they are reported again on the next edit until they
            // are fixed.
            if (sb.Length > 0)
            {
                MessageBox.Show(sb.ToString());
                return;
            }
            // Reached only when the output selection is non-empty and every setting is within
            // bounds.
            _smv.Display(workArea);
        }

        /// <summary>
        /// Each preset handler follows the same order: the preset reconfigures _smv and is given
        /// the grid, the grid is pointed at the view again, then the sheet is redrawn. Display is
        /// called directly here because the change handler skips its work while
        /// ProcessingPresetButtonClick is true. Preset values do not pass through the range checks
        /// above.
        /// </summary>
        private void btnTreble_Click(object sender, RoutedEventArgs e)
        {
            _smv.PresetTrebleOnly(PropertyWindow);
            RefreshPropertyView();
            _smv.Display(workArea);
        }

        private void btnGridTreble_Click(object sender, RoutedEventArgs e)
        {
            // Applies the grids-and-treble preset, then reselects and redraws in the shared order.
            _smv.PresetGridsTreble(PropertyWindow);
            RefreshPropertyView();
            _smv.Display(workArea);
        }

        private void btnGridTrebleBass_Click(object sender, RoutedEventArgs e)
        {
            // Applies the grids, treble and bass preset.
            _smv.PresetGridsTrebleBass(PropertyWindow);
            RefreshPropertyView();
            _smv.Display(workArea);
        }

        private void btnGridTrebleBassTab_Click(object sender, RoutedEventArgs e)
        {
            // Uses the preset that covers grids, treble, tab treble, bass and tab bass.
            _smv.PresetGridsTrebleTabTrebleBassTabBass(PropertyWindow);
            RefreshPropertyView();
            _smv.Display(workArea);
        }

        private void btnTrebleBass_Click(object sender, RoutedEventArgs e)
        {
            // Applies the treble and bass preset.
            _smv.PresetTrebleBass(PropertyWindow);
            RefreshPropertyView();
            _smv.Display(workArea);
        }

        private void btnTrebleTab_Click(object sender, RoutedEventArgs e)
        {
            // Applies the treble and tab preset.
            _smv.PresetTrebleTab(PropertyWindow);
            RefreshPropertyView();
            _smv.Display(workArea);
        }


        /// <summary>
        /// Assigns _smv to the grid again after a preset has changed its settings, so the grid is
        /// showing the current view model before the redraw.
        /// </summary>
        private void RefreshPropertyView()
        {
            PropertyWindow.SelectedObject = _smv;
        }

        private void btnGridsOnly_Click(object sender, RoutedEventArgs e)
        {
            // Applies the grids-only preset. If a later manual edit turns off ShowChordGrids with
            // every other output already off, the change handler refuses to redraw.
            _smv.PresetGridsOnly(PropertyWindow);
            RefreshPropertyView();
            _smv.Display(workArea);
        }
    }
}
