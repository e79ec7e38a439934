/*
 * Holds the layout settings for blank sheet music and draws repeated systems of chord grids and
 * staves onto a WPF Canvas as black Line shapes. The settings are exposed as notifying properties
 * grouped by Category for an Xceed PropertyGrid, and each numeric setter rejects out-of-range
 * values with ValidationException before storing anything. Display moves a shared vertical cursor,
 * _yPos, down the canvas; on each pass it draws the enabled sections in a fixed order (grids,
 * treble, TAB treble, bass, TAB bass), with each helper advancing the cursor by reference, and
 * then adds vertical lines joining the staves. The preset methods overwrite the backing fields
 * directly and then push those values into the PropertyGrid items by property name, with
 * ProcessingPresetButtonClick set to true only around that push.
 */
using System;
using System.Linq;
using System.ComponentModel;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows;
using Xceed.Wpf.Toolkit.PropertyGrid;
using System.ComponentModel.DataAnnotations;

namespace BlankSheetMusic
{
    /// <summary>
    /// The class DisplayName is the title a property grid can show for this object. Each public
    /// property below carries a Category, which groups it under General, Chord Grids or one of the
    /// staff kinds, and a DisplayName used as its label.
    /// </summary>
    [DisplayName("Sheet Music Settings")]
    public class SheetMusicView : INotifyPropertyChanged
    {
        //  Event for binding properties
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with whatever name the calling setter passes in. When no handler
        /// is attached the event field is null and nothing is raised, so setters can run safely
        /// from the constructor before anyone subscribes.
        /// </summary>
        void RaisePropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Vertical drawing cursor in canvas units. Display resets it to MarginTop and passes it by
        /// ref to the drawing helpers, and each helper moves it down past what it drew. The
        /// constructor and every preset also set it back to MarginTop.
        /// </summary>
        int _yPos;

        /// <summary>
        /// Browsable(false) keeps this flag out of the property grid. Each preset sets it to true
        /// just before SetPropertyWindowProperties pushes its values into the grid and back to
        /// false right after, so any code that reads it during that push sees true.
        /// </summary>
        [Browsable(false)]
        public bool ProcessingPresetButtonClick { get; set; }

        /// <summary>
        /// Backing field for MarginLeft. Every staff line, every joining line on the left, and the
        /// first chord grid of each row start at this x.
        /// </summary>
        int _marginLeft;
        [Category("General"), DisplayName("Margin Left")]
        public int MarginLeft
        {
            get
            {
                return _marginLeft;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Margin Left cannot be blank.");

                // The accepted range is 0 to 100 inclusive. Any other value throws
                // ValidationException before the field is assigned, so the old margin stays and no
                // PropertyChanged is raised. For example, 101 fails this check and -1 fails the
                // next one.
                if (value > 100)
                    throw new ValidationException("Margin Left cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Margin Left cannot be < 0");

                // The value is stored first and announced after, so a handler that reads
                // MarginLeft during the event already sees the new value.
                _marginLeft = value;

                RaisePropertyChanged("MarginLeft");
            }
        }
        /// <summary>
        /// Backing field for MarginRight. The right end of every staff line and bar span is
        /// Canvas.Width minus this value, and chord grids are only placed while their right edge
        /// stays left of that x.
        /// </summary>
        int _marginRight;
        [Category("General"), DisplayName("Margin Right")]
        public int MarginRight
        {
            get
            {
                return _marginRight;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Margin Right cannot be blank.");

                // Uses the same 0 to 100 range as MarginLeft. A rejected value leaves both the
                // field and the drawing unchanged.
                if (value > 100)
                    throw new ValidationException("Margin Right cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Margin Right cannot be < 0");

                _marginRight = value;

                RaisePropertyChanged("MarginRight");
            }
        }
        /// <summary>
        /// Backing field for MarginTop. Display starts its cursor here, so the first system begins
        /// this many units below the top of the canvas.
        /// </summary>
        int _marginTop;
        [Category("General"), DisplayName("Margin Top")]
        public int MarginTop
        {
            get
            {
                return _marginTop;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Margin Top cannot be blank.");

                // Accepts 0 to 100; values outside that range throw before storing.
                if (value > 100)
                    throw new ValidationException("Margin Top cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Margin Top cannot be < 0");

                _marginTop = value;

                RaisePropertyChanged("MarginTop");
            }
        }
        /// <summary>
        /// Backing field for MarginBottom. Display stops starting new systems once the cursor
        /// reaches Canvas.Height minus this value, and ClearBelowBottomMargin paints a white band
        /// exactly this tall at the bottom of the canvas.
        /// </summary>
        int _marginBottom;
        [Category("General"), DisplayName("Margin Bottom")]
        public int MarginBottom
        {
            get
            {
                return _marginBottom;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Margin Bottom cannot be blank.");

                // Accepts 0 to 100. Because the band height equals this value, 0 leaves the last
                // system uncovered wherever it ends.
                if (value > 100)
                    throw new ValidationException("Margin Bottom cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Margin Bottom cannot be < 0");

                _marginBottom = value;

                RaisePropertyChanged("MarginBottom");
            }
        }

        /// <summary>
        /// Turns the row of chord grids at the top of each system on or off. Like the other bool
        /// settings, the setter has no checks and raises PropertyChanged even when the value does
        /// not change.
        /// </summary>
        bool _showChordGrids;
        [Category("Chord Grids"), DisplayName("Chords Grids")]
        public bool ShowChordGrids
        {
            get
            {
                return _showChordGrids;
            }
            set
            {

                _showChordGrids = value;

                RaisePropertyChanged("ShowChordGrids");
            }
        }

        /// <summary>
        /// Horizontal gap from the right edge of one chord grid to the left edge of the next. For
        /// example, with 6 strings 5 apart a grid is 25 wide, so with this gap at 15 consecutive
        /// grids start 40 apart.
        /// </summary>
        int _spaceBetweenGrids;
        [Category("Chord Grids"), DisplayName("Space Between Grids")]
        public int SpaceBetweenGrids
        {
            get
            {
                return _spaceBetweenGrids;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space Between Grids cannot be blank.");

                // Accepts 0 to 100. A value of 0 makes neighbouring grids share the x of their
                // touching edges.
                if (value > 100)
                    throw new ValidationException("Space Between Grids cannot be > 100");

                if (value < 0)
                    throw new ValidationException("SpaceBetweenGrids cannot be < 0");

                _spaceBetweenGrids = value;

                RaisePropertyChanged("SpaceBetweenGrids");
            }
        }
        /// <summary>
        /// Number of vertical lines in each chord grid. A grid's width is (strings - 1) times
        /// GridSpaceBetweenStrings, so the lower bound of 2 keeps every grid at least one spacing
        /// wide.
        /// </summary>
        int _gridNumberOfStrings;
        [Category("Chord Grids"), DisplayName("Grid Number Of Strings")]
        public int GridNumberOfStrings
        {
            get
            {
                return _gridNumberOfStrings;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Grid Number of Strings cannot be blank.");

                // Accepts 2 to 10 strings.
                if (value > 10)
                    throw new ValidationException("Grid Number of Strings cannot be > 10");

                if (value < 2)
                    throw new ValidationException("Grid Number of Strings cannot be < 2");
                _gridNumberOfStrings = value;

                RaisePropertyChanged("GridNumberOfStrings");
            }
        }
        /// <summary>
        /// Number of horizontal lines in each chord grid. Together with GridSpaceBetweenFrets it
        /// sets how far the grid row moves the cursor: frets times spacing, for example 6 × 5 = 30.
        /// </summary>
        int _gridNumberOfFrets;
        [Category("Chord Grids"), DisplayName("Grid Number Of Frets")]
        public int GridNumberOfFrets
        {
            get
            {
                return _gridNumberOfFrets;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Grid Number of Frets cannot be blank.");

                // Accepts 2 to 10 frets, so a grid always has a top and a bottom line.
                if (value > 10)
                    throw new ValidationException("Grid Number of Frets cannot be > 10");

                if (value < 2)
                    throw new ValidationException("Grid Number of Frets cannot be < 2");

                _gridNumberOfFrets = value;
                RaisePropertyChanged("GridNumberOfFrets");
            }
        }
        /// <summary>
        /// Distance between adjacent vertical lines of a grid.
        /// </summary>
        int _gridSpaceBetweenStrings;
        [Category("Chord Grids"), DisplayName("Grid Space Between Strings")]
        public int GridSpaceBetweenStrings
        {
            get
            {
                return _gridSpaceBetweenStrings;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Grid Space Between Strings cannot be blank.");

                // Accepts 2 to 10 units.
                if (value > 10)
                    throw new ValidationException("Grid Space Between Strings cannot be > 10");

                if (value < 2)
                    throw new ValidationException("Grid Space Between Strings cannot be < 2");

                _gridSpaceBetweenStrings = value;

                RaisePropertyChanged("GridSpaceBetweenStrings");
            }
        }
        /// <summary>
        /// Distance between adjacent horizontal lines of a grid.
        /// </summary>
        int _gridSpaceBetweenFrets;
        [Category("Chord Grids"), DisplayName("Grid Space Between Frets")]
        public int GridSpaceBetweenFrets
        {
            get
            {
                return _gridSpaceBetweenFrets;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Grid Space Between Frets cannot be blank.");

                // Accepts 2 to 10 units.
                if (value > 10)
                    throw new ValidationException("Grid Space Between Frets cannot be > 10");

                if (value < 2)
                    throw new ValidationException("Grid Space Between Frets cannot be < 2");

                _gridSpaceBetweenFrets = value;
                RaisePropertyChanged("GridSpaceBetweenFrets");
            }
        }
        /// <summary>
        /// Extra space added to the cursor before the grid row on each system. The constructor does
        /// not assign it, so it starts at 0 until a preset or the user sets it.
        /// </summary>
        int _spaceBeforeGrid;
        [Category("Chord Grids"), DisplayName("Space Before Grid")]
        public int SpaceBeforeGrid
        {
            get
            {
                return _spaceBeforeGrid;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space Before Grid cannot be blank.");

                // Accepts 0 to 100.
                if (value > 100)
                    throw new ValidationException("Space Before Grid cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space Before Grid cannot be < 0");

                _spaceBeforeGrid = value;

                RaisePropertyChanged("SpaceBeforeGrid");
            }
        }
        /// <summary>
        /// Extra space added to the cursor after the grid row, before the next enabled section.
        /// Like SpaceBeforeGrid, the constructor leaves it at 0.
        /// </summary>
        int _spaceAfterGrid;
        [Category("Chord Grids"), DisplayName("Space After Grid")]
        public int SpaceAfterGrid
        {
            get
            {
                return _spaceAfterGrid;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space After Grid cannot be blank.");

                // Accepts 0 to 100.
                if (value > 100)
                    throw new ValidationException("Space After Grid cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space After Grid cannot be < 0");
                _spaceAfterGrid = value;

                RaisePropertyChanged("SpaceAfterGrid");
            }
        }
        /// <summary>
        /// Line thickness for the grids. DisplayChordGrids halves it when drawing, so 1 gives a
        /// 0.5-unit stroke.
        /// </summary>
        int _lineThicknessGrid;
        [Category("Chord Grids"), DisplayName("Line Thickness Grid")]
        public int LineThicknessGrid
        {
            get
            {
                return _lineThicknessGrid;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Grid Line Thickness cannot be blank.");

                // Accepts 1 to 5, which gives strokes from 0.5 to 2.5 units after halving.
                if (value > 5)
                    throw new ValidationException("Grid Thickness cannot be > 5");

                if (value < 1)
                    throw new ValidationException("Grid Thickness cannot be < 1");

                _lineThicknessGrid = value;

                RaisePropertyChanged("LineThicknessGrid");
            }
        }

        /// <summary>
        /// The presets write _showTrebleClef directly, like the other fields behind the settings.
        /// </summary>
        bool _showTrebleClef;
        /// <summary>
        /// Enables the treble staff. Every joining-line case in Display requires this flag, so with
        /// it off no vertical joining lines are drawn.
        /// </summary>
        [Category("Treble Clef")]
        [DisplayName("Show Treble Clef")]
        public bool ShowTrebleClef
        {
            get
            {
                return _showTrebleClef;
            }
            set
            {
                _showTrebleClef = value;
                RaisePropertyChanged("ShowTrebleClef");
            }
        }

        /// <summary>
        /// Number of horizontal lines in the treble staff. The cursor moves down by this count
        /// times SpaceBetweenLinesTc.
        /// </summary>
        int _numberOfLinesTc;
        [Category("Treble Clef"), DisplayName("Number of Lines")]
        public int NumberOfLinesTc
        {
            get
            {
                return _numberOfLinesTc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("NumberOfLinesTc cannot be blank.");

                // Accepts 2 to 10 lines, so the bar lines always span at least one gap.
                if (value > 10)
                    throw new ValidationException("NumberOfLinesTc cannot be > 10");

                if (value < 2)
                    throw new ValidationException("NumberOfLinesTc cannot be < 2");

                _numberOfLinesTc = value;

                RaisePropertyChanged("NumberOfLinesTc");
            }
        }
        /// <summary>
        /// Treble line thickness, halved when drawn. Display also uses it for every vertical
        /// joining line, whichever staves those lines join.
        /// </summary>
        int _lineThicknessTc;
        [Category("Treble Clef"), DisplayName("Line Thickness Treble")]
        public int LineThicknessTc
        {
            get
            {
                return _lineThicknessTc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Treble Line Thickness cannot be blank.");

                // Accepts 1 to 5.
                if (value > 5)
                    throw new ValidationException("Treble Thickness cannot be > 5");

                if (value < 1)
                    throw new ValidationException("Treble Thickness cannot be < 1");

                _lineThicknessTc = value;

                RaisePropertyChanged("LineThicknessTc");
            }
        }
        /// <summary>
        /// Gap between treble staff lines. DisplayTrebleClef leaves the cursor one gap below the
        /// last line, so Display subtracts this value to recover that line's y.
        /// </summary>
        int _spaceBetweenLinesTc;
        [Category("Treble Clef"), DisplayName("Space Between Lines Treble")]
        public int SpaceBetweenLinesTc
        {
            get
            {
                return _spaceBetweenLinesTc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space Between Lines cannot be blank.");

                // Accepts 1 to 10.
                if (value > 10)
                    throw new ValidationException("Space Between Lines cannot be > 10");

                if (value < 1)
                    throw new ValidationException("Space Between Lines cannot be < 1");

                _spaceBetweenLinesTc = value;

                RaisePropertyChanged("SpaceBetweenLinesTc ");
            }
        }
        /// <summary>
        /// Gap added before the treble staff on each system. The staff's first line, and so the top
        /// of any joining lines, sits right after this gap.
        /// </summary>
        int _spaceBeforeTreble;
        [Category("Treble Clef"), DisplayName("Space Before Treble")]
        public int SpaceBeforeTc
        {
            get
            {
                return _spaceBeforeTreble;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space Before Treble cannot be blank.");

                // Accepts 0 to 100.
                if (value > 100)
                    throw new ValidationException("Space Before Treble cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space Before Treble cannot be < 0");

                _spaceBeforeTreble = value;

                RaisePropertyChanged("SpaceBeforeTc ");
            }
        }
        /// <summary>
        /// Gap after the treble staff, before the next enabled section or the next system.
        /// </summary>
        int _spaceAfterTreble;
        [Category("Treble Clef"), DisplayName("Space After Treble")]
        public int SpaceAfterTc
        {
            get
            {
                return _spaceAfterTreble;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space After Treble cannot be blank.");

                // Accepts 0 to 100.
                if (value > 100)
                    throw new ValidationException("Space After Treble cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space After Treble cannot be < 0");

                _spaceAfterTreble = value;

                RaisePropertyChanged("SpaceAfterTc ");
            }
        }

        /// <summary>
        /// Controls whether bar lines are drawn across the treble staff; their count comes from
        /// MeasuresPerStaffTc.
        /// </summary>
        bool _showMeasuresTc;
        [Category("Treble Clef"), DisplayName("Show Treble Clef Measures")]
        public bool ShowMeasuresTc
        {
            get
            {
                return _showMeasuresTc;
            }
            set
            {
                _showMeasuresTc = value;

                RaisePropertyChanged("ShowMeasuresTc");
            }
        }

        /// <summary>
        /// Number of measures across the treble staff. It is used as a divisor in
        /// DisplayTrebleClef, so the setter's lower bound of 1 keeps that division defined; a value
        /// of 1 draws no inner bar lines.
        /// </summary>
        int _measuresPerStaffTc;
        [Category("Treble Clef"), DisplayName("Treble Clef Measures Per Staff")]
        public int MeasuresPerStaffTc
        {
            get
            {
                return _measuresPerStaffTc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Treble Measures Per Staff cannot be blank.");

                // Accepts 1 to 10.
                if (value > 10)
                    throw new ValidationException("Treble Measures PerS taff cannot be > 10");

                if (value < 1)
                    throw new ValidationException("Treble Measures PerS taff cannot be < 1");

                _measuresPerStaffTc = value;

                RaisePropertyChanged("MeasuresPerStaffTc ");
            }
        }

        /// <summary>
        /// Enables the TAB treble staff. It is drawn by the same DisplayTrebleClef routine, fed
        /// with the TAB treble settings.
        /// </summary>
        bool _showTabTrebleClef;
        [Category("TAB Treble Clef"), DisplayName("Show TAB Treble Clef")]
        public bool ShowTabTrebleClef
        {
            get
            {
                return _showTabTrebleClef;
            }
            set
            {
                _showTabTrebleClef = value;
                RaisePropertyChanged("ShowTabTrebleClef");
            }
        }

        /// <summary>
        /// Line count for the TAB treble staff.
        /// </summary>
        int _numberOfLinesTabTc;
        [Category("TAB Treble Clef"), DisplayName("Number of Lines TAB Treble")]
        public int NumberOfLinesTabTc
        {
            get
            {
                return _numberOfLinesTabTc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Number Of Lines Tab Treble cannot be blank.");

                // Accepts 2 to 10.
                if (value > 10)
                    throw new ValidationException("Number Of Lines Tab Treble cannot be > 10");

                if (value < 2)
                    throw new ValidationException("Number Of Lines Tab Treble cannot be < 2");

                _numberOfLinesTabTc = value;

                RaisePropertyChanged("NumberOfLinesTabTc");
            }
        }
        /// <summary>
        /// TAB treble line thickness, halved when drawn.
        /// </summary>
        int _lineThicknessTabTc;
        [Category("TAB Treble Clef"), DisplayName("Line Thickness TAB Treble")]
        public int LineThicknessTabTc
        {
            get
            {
                return _lineThicknessTabTc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Tab Treble Line Thickness cannot be blank.");

                // Accepts 1 to 5.
                if (value > 5)
                    throw new ValidationException("Tab Treble Thickness cannot be > 5");

                if (value < 1)
                    throw new ValidationException("Tab Treble Thickness cannot be < 1");

                _lineThicknessTabTc = value;

                RaisePropertyChanged("LineThicknessTabTc");
            }
        }

        /// <summary>
        /// Gap between TAB treble lines. Display also subtracts it from the cursor to find the y of
        /// the TAB treble staff's last line.
        /// </summary>
        int _spaceBetweenLinesTabTc;
        [Category("TAB Treble Clef"), DisplayName("Space Between Lines TAB Treble")]
        public int SpaceBetweenLinesTabTc
        {
            get
            {
                return _spaceBetweenLinesTabTc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Tab Treble Space Between Lines cannot be blank.");

                // Accepts 1 to 10.
                if (value > 10)
                    throw new ValidationException("Tab Treble Space Between Lines cannot be > 10");

                if (value < 1)
                    throw new ValidationException("Tab Treble Space Between Lines cannot be < 1");

                _spaceBetweenLinesTabTc = value;

                RaisePropertyChanged("SpaceBetweenLinesTabTc ");
            }
        }

        /// <summary>
        /// Gap before the TAB treble staff.
        /// </summary>
        int _spaceBeforeTabTc;
        [Category("TAB Treble Clef"), DisplayName("Space Before TAB Treble")]
        public int SpaceBeforeTabTc
        {
            get
            {
                return _spaceBeforeTabTc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space Before Tab Treble cannot be blank.");

                // Accepts 0 to 100.
                if (value > 100)
                    throw new ValidationException("Space Before Tab Treble cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space Before Tab Treble cannot be < 0");

                _spaceBeforeTabTc = value;

                RaisePropertyChanged("SpaceBeforeTabTc ");
            }
        }

        /// <summary>
        /// Gap after the TAB treble staff.
        /// </summary>
        int _spaceAfterTabTreble;
        [Category("TAB Treble Clef"), DisplayName("Space After TAB Treble")]
        public int SpaceAfterTabTc
        {
            get
            {
                return _spaceAfterTabTreble;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space After Tab Treble cannot be blank.");

                // Accepts 0 to 100.
                if (value > 100)
                    throw new ValidationException("Space After Tab Treble cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space After Tab Treble cannot be < 0");

                _spaceAfterTabTreble = value;

                RaisePropertyChanged("SpaceAfterTabTc ");
            }
        }

        /// <summary>
        /// Controls whether bar lines are drawn across the TAB treble staff.
        /// </summary>
        bool _showMeasuresTabTc;
        [Category("TAB Treble Clef"), DisplayName("Show TAB Treble Clef Measures")]
        public bool ShowMeasuresTabTc
        {
            get
            {
                return _showMeasuresTabTc;
            }
            set
            {
                _showMeasuresTabTc = value;

                RaisePropertyChanged("ShowMeasuresTabTc");
            }
        }
        /// <summary>
        /// Number of TAB treble measures. It is a divisor in DisplayTrebleClef, which the lower
        /// bound of 1 protects.
        /// </summary>
        int _measuresPerStaffTabTc;
        [Category("TAB Treble Clef"), DisplayName("TAB Treble Clef Measures Per Staff")]
        public int MeasuresPerStaffTabTc
        {
            get
            {
                return _measuresPerStaffTabTc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Tab Treble Measures Per Staff cannot be blank.");

                // Accepts 1 to 10.
                if (value > 10)
                    throw new ValidationException("Tab Treble Measures Per Staff cannot be > 10");

                if (value < 1)
                    throw new ValidationException("Tab Treble Measures Per Staff cannot be < 1");

                _measuresPerStaffTabTc = value;

                RaisePropertyChanged("MeasuresPerStaffTabTc ");
            }
        }

        /// <summary>
        /// Enables the TAB bass staff. It is also drawn with DisplayTrebleClef, using the TAB bass
        /// settings.
        /// </summary>
        bool _showTabBassClef;
        [Category("TAB Bass Clef"), DisplayName("Show TAB Bass Clef")]
        public bool ShowTabBassClef
        {
            get
            {
                return _showTabBassClef;
            }
            set
            {
                _showTabBassClef = value;
                RaisePropertyChanged("ShowTabBassClef");
            }
        }

        /// <summary>
        /// Line count for the TAB bass staff.
        /// </summary>
        int _numberOfLinesTabBc;
        [Category("TAB Bass Clef"), DisplayName("Number of Lines TAB Bass")]
        public int NumberOfLinesTabBc
        {
            get
            {
                return _numberOfLinesTabBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Number Of Lines Tab Bass cannot be blank.");

                // Accepts 2 to 10.
                if (value > 10)
                    throw new ValidationException("Number Of Lines Tab Bass cannot be > 10");

                if (value < 2)
                    throw new ValidationException("Number Of Lines Tab Bass cannot be < 2");

                _numberOfLinesTabBc = value;

                RaisePropertyChanged("NumberOfLinesTabBc");
            }
        }
        /// <summary>
        /// TAB bass line thickness, halved when drawn.
        /// </summary>
        int _lineThicknessTabBc;
        [Category("TAB Bass Clef"), DisplayName("Line Thickness TAB Bass")]
        public int LineThicknessTabBc
        {
            get
            {
                return _lineThicknessTabBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Tab Bass Line Thickness cannot be blank.");

                // Accepts 1 to 5.
                if (value > 5)
                    throw new ValidationException("Tab Bass Thickness cannot be > 5");

                if (value < 1)
                    throw new ValidationException("Tab Bass Thickness cannot be < 1");

                _lineThicknessTabBc = value;

                RaisePropertyChanged("LineThicknessTabBc");
            }
        }

        /// <summary>
        /// Gap between TAB bass lines, also used to find the y of the staff's last line after
        /// drawing.
        /// </summary>
        int _spaceBetweenLinesTabBc;
        [Category("TAB Bass Clef"), DisplayName("Space Between Lines TAB Bass")]
        public int SpaceBetweenLinesTabBc
        {
            get
            {
                return _spaceBetweenLinesTabBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Tab Bass Space Between Lines cannot be blank.");

                // Accepts 1 to 10.
                if (value > 10)
                    throw new ValidationException("Tab Bass Space Between Lines cannot be > 10");

                if (value < 1)
                    throw new ValidationException("Tab Bass Space Between Lines cannot be < 1");

                _spaceBetweenLinesTabBc = value;

                RaisePropertyChanged("SpaceBetweenLinesTabBc ");
            }
        }

        /// <summary>
        /// Gap before the TAB bass staff.
        /// </summary>
        int _spaceBeforeTabBc;
        [Category("TAB Bass Clef"), DisplayName("Space Before TAB Bass")]
        public int SpaceBeforeTabBc
        {
            get
            {
                return _spaceBeforeTabBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space Before Tab Bass cannot be blank.");

                // Accepts 0 to 100.
                if (value > 100)
                    throw new ValidationException("Space Before Tab Bass cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space Before Tab Bass cannot be < 0");

                _spaceBeforeTabBc = value;

                RaisePropertyChanged("SpaceBeforeTabBc ");
            }
        }

        /// <summary>
        /// Gap after the TAB bass staff. Because TAB bass is the last section of a system, this is
        /// the space before the next system.
        /// </summary>
        int _spaceAfterTabBc;
        [Category("TAB Bass Clef"), DisplayName("Space After TAB Bass")]
        public int SpaceAfterTabBc
        {
            get
            {
                return _spaceAfterTabBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space After Tab Bass cannot be blank.");

                // Accepts 0 to 100.
                if (value > 100)
                    throw new ValidationException("Space After Tab Bass cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space After Tab Bass cannot be < 0");

                _spaceAfterTabBc = value;

                RaisePropertyChanged("SpaceAfterTabBc ");
            }
        }

        /// <summary>
        /// Controls whether bar lines are drawn across the TAB bass staff.
        /// </summary>
        bool _showMeasuresTabBc;
        [Category("TAB Bass Clef"), DisplayName("Show TAB Bass Clef Measures")]
        public bool ShowMeasuresTabBc
        {
            get
            {
                return _showMeasuresTabBc;
            }
            set
            {
                _showMeasuresTabBc = value;

                RaisePropertyChanged("ShowMeasuresTabBc");
            }
        }
        /// <summary>
        /// Number of TAB bass measures, used as a divisor when drawing.
        /// </summary>
        int _measuresPerStaffTabBc;
        [Category("TAB Bass Clef"), DisplayName("TAB Bass Clef Measures Per Staff")]
        public int MeasuresPerStaffTabBc
        {
            get
            {
                return _measuresPerStaffTabBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Tab Bass Measures Per Staff cannot be blank.");

                // Accepts 1 to 10.
                if (value > 10)
                    throw new ValidationException("Tab Bass Measures Per Staff cannot be > 10");

                if (value < 1)
                    throw new ValidationException("Tab Bass Measures Per Staff cannot be < 1");

                _measuresPerStaffTabBc = value;

                RaisePropertyChanged("MeasuresPerStaffTabBc ");
            }
        }
        /// <summary>
        /// Enables the bass staff. DisplayBassClef draws it by reading the bass properties directly
        /// rather than taking them as arguments.
        /// </summary>
        bool _showBassClef;
        [Category("Bass Clef"), DisplayName("Show Bass Clef")]
        public bool ShowBassClef
        {
            get
            {
                return _showBassClef;
            }
            set
            {
                _showBassClef = value;
                RaisePropertyChanged("ShowBassClef");
            }
        }

        /// <summary>
        /// Line count for the bass staff, read by DisplayBassClef.
        /// </summary>
        int _numberOfLinesBc;
        [Category("Bass Clef"), DisplayName("Number of Lines")]
        public int NumberOfLinesBc
        {
            get
            {
                return _numberOfLinesBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Number Of LinesBass cannot be blank.");

                // Accepts 2 to 10.
                if (value > 10)
                    throw new ValidationException("Number Of Lines Bass cannot be > 10");

                if (value < 2)
                    throw new ValidationException("Number Of Lines Bass cannot be < 2");

                _numberOfLinesBc = value;
                RaisePropertyChanged("NumberOfLinesBc");
            }
        }
        /// <summary>
        /// Bass line thickness, halved when drawn.
        /// </summary>
        int _lineThicknessBc;
        [Category("Bass Clef"), DisplayName("Line Thickness")]
        public int LineThicknessBc
        {
            get
            {
                return _lineThicknessBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Bass Line Thickness cannot be blank.");

                // Accepts 1 to 5.
                if (value > 5)
                    throw new ValidationException("Bass Thickness cannot be > 5");

                if (value < 1)
                    throw new ValidationException("Bass Thickness cannot be < 1");

                _lineThicknessBc = value;

                RaisePropertyChanged("LineThicknessBc");
            }
        }
        /// <summary>
        /// Gap between bass lines. Display subtracts it after DisplayBassClef returns to get the y
        /// of the bass staff's last line.
        /// </summary>
        int _spaceBetweenLinesBc;
        [Category("Bass Clef"), DisplayName("Space Between Lines - Bass")]
        public int SpaceBetweenLinesBc
        {
            get
            {
                return _spaceBetweenLinesBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Bass Space Between Lines cannot be blank.");

                // Accepts 1 to 10.
                if (value > 10)
                    throw new ValidationException("Bass Space Between Lines cannot be > 10");

                if (value < 1)
                    throw new ValidationException("Bass Space Between Lines cannot be < 1");

                _spaceBetweenLinesBc = value;

                RaisePropertyChanged("SpaceBetweenLinesBc ");
            }
        }
        /// <summary>
        /// Gap before the bass staff.
        /// </summary>
        int _spaceBeforeBc;
        [Category("Bass Clef"), DisplayName("Space Before Bass")]
        public int SpaceBeforeBc
        {
            get
            {
                return _spaceBeforeBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space Before Bass cannot be blank.");

                // Accepts 0 to 100.
                if (value > 100)
                    throw new ValidationException("Space Before Bass cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space Before Bass cannot be < 0");

                _spaceBeforeBc = value;

                RaisePropertyChanged("SpaceBeforeBc ");
            }
        }
        /// <summary>
        /// Gap after the bass staff.
        /// </summary>
        int _spaceAfterBc;
        [Category("Bass Clef"), DisplayName("Space After Bass")]
        public int SpaceAfterBc
        {
            get
            {
                return _spaceAfterBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Space After Bass cannot be blank.");

                // Accepts 0 to 100; the message text for a negative value differs from the other
                // bass messages, but the check is the same.
                if (value > 100)
                    throw new ValidationException("Space After Bass cannot be > 100");

                if (value < 0)
                    throw new ValidationException("Space After Tab Bass cannot be < 0");

                _spaceAfterBc = value;

                RaisePropertyChanged("SpaceAfterBc ");
            }
        }
        /// <summary>
        /// Controls whether bar lines are drawn across the bass staff.
        /// </summary>
        bool _showMeasuresBc;
        [Category("Bass Clef"), DisplayName("Show Bass Clef Measures")]
        public bool ShowMeasuresBc
        {
            get
            {
                return _showMeasuresBc;
            }
            set
            {
                _showMeasuresBc = value;

                RaisePropertyChanged("ShowMeasuresBc");
            }
        }
        /// <summary>
        /// Number of bass measures, used as a divisor in DisplayBassClef.
        /// </summary>
        int _measuresPerStaffBc;
        [Category("Bass Clef"), DisplayName("Bass Clef Measures Per Staff")]
        public int MeasuresPerStaffBc
        {
            get
            {
                return _measuresPerStaffBc;
            }
            set
            {
                if (string.IsNullOrEmpty(value.ToString()))
                    throw new ValidationException("Bass Measures Per Staff cannot be blank.");

                // Accepts 1 to 10.
                if (value > 10)
                    throw new ValidationException("Bass Measures Per Staff cannot be > 10");

                if (value < 1)
                    throw new ValidationException("Bass Measures Per Staff cannot be < 1");

                _measuresPerStaffBc = value;

                RaisePropertyChanged("MeasuresPerStaffBc");
            }
        }
        /// <summary>
        /// Sets the starting layout through the property setters, so every value passes the range
        /// checks and raises PropertyChanged, which reaches no handler yet. The values match the
        /// fields PresetTrebleOnly writes, except SpaceAfterGrid, which stays 0 here instead of 15.
        /// </summary>
        public SheetMusicView()
        {
            ProcessingPresetButtonClick = false;
            // Each literal must lie inside its setter's range; an out-of-range value here would
            // make the constructor itself throw ValidationException.
            MarginLeft = 50;
            MarginRight = 50;
            MarginTop = 50;
            MarginBottom = 58;
            ShowChordGrids = false;
            ShowTrebleClef = true;
            ShowBassClef = false;
            ShowTabTrebleClef = false;
            ShowTabBassClef = false;

            GridNumberOfFrets = 6;
            GridNumberOfStrings = 6;
            GridSpaceBetweenFrets = 5;
            GridSpaceBetweenStrings = 5;
            SpaceBetweenGrids = 15;
            LineThicknessGrid = 1;

            LineThicknessTc = 1;
            NumberOfLinesTc = 5;
            SpaceBetweenLinesTc = 5;
            SpaceBeforeTc = 0;
            SpaceAfterTc = 18;
            MeasuresPerStaffTc = 4;

            LineThicknessTabTc = 1;
            NumberOfLinesTabTc = 6;
            SpaceBetweenLinesTabTc = 5;
            SpaceBeforeTabTc = 0;
            SpaceAfterTabTc = 5;
            MeasuresPerStaffTabTc = 4;

            LineThicknessBc = 1;
            NumberOfLinesBc = 5;
            SpaceBetweenLinesBc = 5;
            SpaceBeforeBc = 0;
            SpaceAfterBc = 5;
            MeasuresPerStaffBc = 4;

            LineThicknessTabBc = 1;
            NumberOfLinesTabBc = 4;
            SpaceBetweenLinesTabBc = 5;
            SpaceBeforeTabBc = 0;
            SpaceAfterTabBc = 5;
            MeasuresPerStaffTabBc = 4;
            // The cursor starts at the top margin; Display resets it again on every call.
            _yPos = MarginTop;

        }
        /// <summary>
        /// Redraws the whole page. It clears the canvas and then stacks systems from MarginTop
        /// downward; each loop pass draws one system of the enabled sections, moving _yPos by each
        /// section's before-gap, its own height and its after-gap. The loop tests only at the start
        /// of a pass, so the last system can extend past Height - MarginBottom, and
        /// ClearBelowBottomMargin then whites out that band.
        /// </summary>
        public void Display(Canvas workArea)
        {
            _yPos = MarginTop;

            // Removes every shape from the previous call, including the old white band, so
            // repeated calls do not pile shapes up.
            workArea.Children.Clear();

            // Y values kept for the vertical joining lines. tcTop is the treble staff's first line
            // and the others are last-line y values; they start at 0 and are overwritten on each
            // pass by the branches that draw those staves.
            int tcTop = 0;
            int bcBottom = 0;
            int tabTcBottom = 0;
            int tabBcBottom = 0;



            // Example: Height 600 and MarginBottom 58 give a limit of 542. With MarginTop 50 and
            // the constructor layout (treble only, 5 lines × 5 = 25, plus 18 after), each pass
            // adds 43, so systems start at 50, 93, 136 and so on; the last starts at 523, the
            // final y below 542. If Height was never set it is NaN, the comparison is false, and
            // no system is drawn.
            while (_yPos < workArea.Height - MarginBottom)
            {
                if (ShowChordGrids)
                {
                    // Gap before the grid row on this system.
                    _yPos = _yPos + SpaceBeforeGrid;

                    // Fills one row with grids from MarginLeft rightward and moves _yPos to one
                    // fret spacing below the row's last horizontal line.
                    DisplayChordGrids
                        (
                            workArea,
                            MarginLeft,
                            ref _yPos,
                            GridNumberOfStrings,
                            GridNumberOfFrets,
                            GridSpaceBetweenStrings,
                            GridSpaceBetweenFrets
                        );
                    // Gap after the grid row.
                    _yPos = _yPos + SpaceAfterGrid;
                }

                if (ShowTrebleClef)
                {
                    _yPos = _yPos + SpaceBeforeTc;
                    // Records the y of the treble staff's first line before the helper moves the
                    // cursor; every joining line starts here.
                    tcTop = _yPos;

                    // Draws NumberOfLinesTc lines and leaves _yPos one SpaceBetweenLinesTc below
                    // the last of them.
                    DisplayTrebleClef
                        (
                            workArea,
                            ref _yPos,
                            NumberOfLinesTc,
                            ShowMeasuresTc,
                            MeasuresPerStaffTc,
                            SpaceBetweenLinesTc,
                            LineThicknessTc
                        );
                    // Stores the y of the treble staff's last line in bcBottom. If ShowBassClef is
                    // true, the bass branch below replaces it with the bass staff's last line
                    // before any joining line is drawn.
                    bcBottom = _yPos - SpaceBetweenLinesTc;
                    _yPos = _yPos + SpaceAfterTc;
                }

                if (ShowTabTrebleClef)
                {
                    // Gap before the TAB treble staff.
                    _yPos = _yPos + SpaceBeforeTabTc;

                    // The TAB treble staff uses the same line-and-bar routine as the treble staff,
                    // with its own count, spacing, thickness and measures.
                    DisplayTrebleClef
                        (
                            workArea,
                            ref _yPos,
                            NumberOfLinesTabTc,
                            ShowMeasuresTabTc,
                            MeasuresPerStaffTabTc,
                            SpaceBetweenLinesTabTc,
                            LineThicknessTabTc
                        );
                    // y of the last TAB treble line, where the treble and TAB treble joining
                    // lines end.
                    tabTcBottom = _yPos - SpaceBetweenLinesTabTc;
                    _yPos = _yPos + SpaceAfterTabTc;
                }


                if (ShowBassClef)
                {
                    // Gap before the bass staff.
                    _yPos = _yPos + SpaceBeforeBc;

                    // Advances _yPos by NumberOfLinesBc × SpaceBetweenLinesBc.
                    DisplayBassClef(workArea, ref _yPos);
                    bcBottom = _yPos - SpaceBetweenLinesBc;
                    _yPos = _yPos + SpaceAfterBc;
                }

                if (ShowTabBassClef)
                {

                    // Gap before the TAB bass staff.
                    _yPos = _yPos + SpaceBeforeTabBc;
                    // The TAB bass staff also uses the shared staff routine, with the TAB bass
                    // values.
                    DisplayTrebleClef
                        (
                            workArea,
                            ref _yPos,
                            NumberOfLinesTabBc,
                            ShowMeasuresTabBc,
                            MeasuresPerStaffTabBc,
                            SpaceBetweenLinesTabBc,
                            LineThicknessTabBc
                        );

                    // The y of the TAB bass staff's last line, where the treble-to-TAB-bass
                    // joining lines end.
                    tabBcBottom = _yPos - SpaceBetweenLinesTabBc;
                    _yPos = _yPos + SpaceAfterTabBc;
                }

                // Draws vertical lines at both margins from the treble top down to bcBottom. Their
                // x values equal the ends of the staff lines, so they meet the staff ends, and
                // their stroke is half of LineThicknessTc.
                if (ShowTrebleClef && ShowBassClef)
                {
                    workArea.Children.Add(DrawLine(MarginLeft, MarginLeft, tcTop, bcBottom, LineThicknessTc / 2.0));
                    // The right x is computed as in DisplayTrebleClef: Width rounded to Int16,
                    // minus MarginRight. Convert.ToInt16 throws OverflowException for a width
                    // above 32767.
                    workArea.Children.Add(DrawLine(Convert.ToInt16(workArea.Width) - MarginRight, Convert.ToInt16(workArea.Width) - MarginRight, tcTop, bcBottom, LineThicknessTc / 2.0));

                }
                // When several joining cases hold, each adds its own pair of lines at the same x
                // values. For example, treble, TAB treble and TAB bass together give two
                // overlapping pairs, the longer one reaching the TAB bass bottom.
                if (ShowTrebleClef && ShowTabBassClef)
                {
                    workArea.Children.Add(DrawLine(MarginLeft, MarginLeft, tcTop, tabBcBottom, LineThicknessTc / 2.0));
                    workArea.Children.Add(DrawLine(Convert.ToInt16(workArea.Width) - MarginRight, Convert.ToInt16(workArea.Width) - MarginRight, tcTop, tabBcBottom, LineThicknessTc / 2.0));

                }
                // Joins the treble staff to the TAB treble staff down to the TAB treble staff's
                // last line.
                if (ShowTrebleClef && ShowTabTrebleClef)
                {
                    workArea.Children.Add(DrawLine(MarginLeft, MarginLeft, tcTop, tabTcBottom, LineThicknessTc / 2.0));
                    workArea.Children.Add(DrawLine(Convert.ToInt16(workArea.Width) - MarginRight, Convert.ToInt16(workArea.Width) - MarginRight, tcTop, tabTcBottom, LineThicknessTc / 2.0));

                }

            }
            // Added after all staves, so as the last child this band paints over anything drawn
            // below Height - MarginBottom.
            ClearBelowBottomMargin(workArea);
        }

        /// <summary>
        /// Adds a white rectangle with a white edge, MarginBottom tall and 408 wide, placed at x 0
        /// and y Height - MarginBottom. Continuing the earlier example, Height 600 and MarginBottom
        /// 58 put it from 542 to 600, which hides the final system's last line at 543.
        /// </summary>
        void ClearBelowBottomMargin(Canvas workArea)
        {


            Rectangle rectangle = new Rectangle();
            rectangle.Width = 408;
            rectangle.Height = MarginBottom;
            rectangle.Stroke = Brushes.White;
            rectangle.StrokeThickness = 1.0;
            rectangle.Fill = new SolidColorBrush(Colors.White);
            workArea.Children.Add(rectangle);
            // Canvas.SetLeft and Canvas.SetTop are attached properties, so setting them after the
            // rectangle is added to Children still positions it.
            Canvas.SetLeft(rectangle, 0);
            Canvas.SetTop(rectangle, workArea.Height - MarginBottom);
        }

        /// <summary>
        /// Draws as many chord grids as fit side by side on one row, starting at startX and the
        /// current startY. Each grid has numberOfFrets horizontal lines and numberOfStrings
        /// vertical lines. startX is a local copy, but startY comes in by ref and on return sits
        /// one fret spacing below the grid's last horizontal line. Example: startX 50, 6 strings
        /// and 6 frets, both 5 apart, give a grid spanning x 50 to 75 and startY to startY+25; the
        /// next grid starts at x 90 when SpaceBetweenGrids is 15, and startY ends at startY+30.
        /// </summary>
        void DisplayChordGrids(
                                Canvas workArea,
                                int startX,
                                ref int startY,
                                int numberOfStrings,
                                int numberOfFrets,
                                int spaceBetweenStrings,
                                int spaceBetweenFrets
                                )
        {
            int stringStart = 0;
            int stringEnd = 0;
            int fretStart = 0;
            int fretEnd = 0;

            int endY = 0;

            // The grid stroke is half of LineThicknessGrid.
            double lineThickness = LineThicknessGrid / 2.0;
            // A grid is drawn only when its right edge, startX plus its width, stays left of
            // Width - MarginRight.
            while (startX + ((numberOfStrings - 1) * (spaceBetweenStrings)) < workArea.Width - MarginRight)
            {
                // fretStart is reset to the row top for each grid, so every grid in the row sits
                // at the same height.
                fretStart = startY;
                // The right edge of this grid, which is the x of its last vertical line.
                stringEnd = startX + ((numberOfStrings - 1) * (spaceBetweenStrings));

                // Draws the horizontal lines top to bottom, each spanning the grid's full width.
                for (int i = 0; i < numberOfFrets; i++)
                {
                    workArea.Children.Add(DrawLine(startX, stringEnd, fretStart, fretStart, lineThickness));
                    fretStart = fretStart + spaceBetweenFrets;
                }

                // This is one spacing past the last horizontal line, because the loop adds the
                // spacing after drawing each line.
                endY = fretStart;

                stringStart = startX;
                fretStart = startY;
                // The vertical lines end at the last horizontal line's y, so they do not overshoot
                // the bottom of the grid.
                fretEnd = fretStart + ((numberOfFrets - 1) * (spaceBetweenFrets));

                // Draws the vertical lines left to right, from the first horizontal line to the
                // last one.
                for (int i = 0; i < numberOfStrings; i++)
                {
                    workArea.Children.Add(DrawLine(stringStart, stringStart, fretStart, fretEnd, lineThickness));
                    stringStart = stringStart + spaceBetweenStrings;
                }

                // The next grid starts one SpaceBetweenGrids to the right of this grid's right
                // edge; the loop test then decides whether that grid still fits.
                startX = stringEnd + SpaceBetweenGrids;
            }

            // Written back once, after the whole row; every grid in the row has the same height,
            // so the last endY serves for the row.
            startY = endY;

        }

        /// <summary>
        /// Shared staff routine used for the treble, TAB treble and TAB bass staves. It draws
        /// numberOfLines full-width horizontal lines from MarginLeft to Width - MarginRight,
        /// starting at yPos and spaced by spaceBetweenLines, then draws optional bar lines. It
        /// leaves yPos one spacing below the last line, which is why callers subtract the spacing
        /// to find the bottom line.
        /// </summary>
        void DisplayTrebleClef(
                                    Canvas workArea,
                                    ref int yPos,
                                    int numberOfLines,
                                    bool showMeasures,
                                    int measuresPerStaff,
                                    int spaceBetweenLines,
                                    int lineThickness)
        {
            // Bar lines are placed from the left margin across to the right margin end.
            int measureStart = MarginLeft;
            int measureEnd = Convert.ToInt16(workArea.Width) - MarginRight;
            // The bar lines start at the staff's first line, captured before yPos moves.
            int measureTop = yPos;

            for (int i = 0; i < numberOfLines; i++)
            {
                // Each line's stroke is half of the given thickness.
                workArea.Children.Add(DrawLine(MarginLeft, Convert.ToInt16(workArea.Width) - MarginRight, yPos, yPos, lineThickness / 2.0));

                yPos = yPos + spaceBetweenLines;

            }

            if (showMeasures == true)
            {
                // Integer division drops the remainder. For example, a 400-wide span with 3
                // measures gives 133, putting bar lines at +133 and +266 and leaving the last
                // measure 134 wide. Through the setters, measuresPerStaff is at least 1.
                int measureSpacing = (measureEnd - measureStart) / measuresPerStaff;
                // Only the inner bar lines are drawn, measuresPerStaff - 1 of them; this routine
                // adds nothing at the staff's two ends.
                for (int i = 0; i < measuresPerStaff - 1; i++)
                {
                    measureStart = measureStart + measureSpacing;
                    // Each bar line runs from the first line down to the last line, which is yPos
                    // minus one spacing.
                    workArea.Children.Add(DrawLine(measureStart, measureStart, measureTop, yPos - spaceBetweenLines, lineThickness / 2.0));
                }
            }
        }
        /// <summary>
        /// Performs the same drawing as DisplayTrebleClef, but reads the bass properties directly,
        /// so only the canvas and the cursor are passed in.
        /// </summary>
        void DisplayBassClef(Canvas workArea, ref int yPos)
        {
            int measureStart = MarginLeft;
            int measureEnd = Convert.ToInt16(workArea.Width) - MarginRight;
            // The bar lines start at the bass staff's first line.
            int measureTop = yPos;

            for (int i = 0; i < NumberOfLinesBc; i++)
            {
                workArea.Children.Add(DrawLine(MarginLeft, Convert.ToInt16(workArea.Width) - MarginRight, yPos, yPos, LineThicknessBc / 2.0));

                yPos = yPos + SpaceBetweenLinesBc;

            }


            if (ShowMeasuresBc == true)
            {
                // Uses the same integer division as the shared staff routine; MeasuresPerStaffBc
                // is at least 1 through its setter.
                int measureSpacing = (measureEnd - measureStart) / MeasuresPerStaffBc;
                for (int i = 0; i < MeasuresPerStaffBc - 1; i++)
                {
                    measureStart = measureStart + measureSpacing;
                    // Each bar line runs from the first bass line to the last, one
                    // SpaceBetweenLinesBc above the returned cursor.
                    workArea.Children.Add(DrawLine(measureStart, measureStart, measureTop, yPos - SpaceBetweenLinesBc, LineThicknessBc / 2.0));
                }
            }
        }

        /// <summary>
        /// Builds a black Line from (x1, y1) to (x2, y2) with the given stroke, without adding it
        /// to any canvas, so callers add the result to Children. No Canvas position is set, so the
        /// coordinates are canvas coordinates.
        /// </summary>
        Line DrawLine(int x1, int x2, int y1, int y2, double thickness)
        {
            Line line = new Line();
            line.X1 = x1;
            line.X2 = x2;
            line.Y1 = y1;
            line.Y2 = y2;
            line.Stroke = System.Windows.Media.Brushes.Black;
            line.StrokeThickness = thickness;
            return line;
        }

        #region Menu Presets

        /// <summary>
        /// Resets every setting to the treble-only layout: only the treble staff shown, a bottom
        /// margin of 58 and a gap of 18 after the treble staff. The fields are written directly, so
        /// no range check runs and no PropertyChanged is raised for them; the values reach the grid
        /// only through SetPropertyWindowProperties.
        /// </summary>
        public void PresetTrebleOnly(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pg)
        {
            // These margins and all values below lie inside the setter ranges, even though the
            // setters are bypassed.
            _marginLeft = 50;
            _marginRight = 50;
            _marginTop = 50;
            _marginBottom = 58;

            _showTrebleClef = true;
            _showChordGrids = false;
            _showBassClef = false;
            _showTabTrebleClef = false;
            _showTabBassClef = false;
            //GRIDS

            _gridNumberOfFrets = 6;
            _gridNumberOfStrings = 6;
            _gridSpaceBetweenFrets = 5;
            _gridSpaceBetweenStrings = 5;
            _spaceBetweenGrids = 15;
            _spaceBeforeGrid = 0;
            _spaceAfterGrid = 15;
            _lineThicknessGrid = 1;

            //TREBLE
            _lineThicknessTc = 1;
            _numberOfLinesTc = 5;
            _spaceBetweenLinesTc = 5;
            _spaceBeforeTreble = 0;
            _spaceAfterTreble = 18;
            _measuresPerStaffTc = 4;

            //TAB TREBLE
            _lineThicknessTabTc = 1;
            _numberOfLinesTabTc = 6;
            _spaceBetweenLinesTabTc = 5;
            _spaceBeforeTabTc = 0;
            _spaceAfterTabTreble = 5;
            _measuresPerStaffTabTc = 4;

            //BASS
            _lineThicknessBc = 1;
            _numberOfLinesBc = 5;
            _spaceBetweenLinesBc = 5;
            _spaceBeforeBc = 0;
            _spaceAfterBc = 5;
            _measuresPerStaffBc = 4;

            //TAB BASS
            _lineThicknessTabBc = 1;
            _numberOfLinesTabBc = 4;
            _spaceBetweenLinesTabBc = 5;
            _spaceBeforeTabBc = 0;
            _spaceAfterTabBc = 5;
            _measuresPerStaffTabBc = 4;


            // Set for the duration of the grid update below and cleared right after; if that
            // update throws, the flag stays true.
            ProcessingPresetButtonClick = true;


            // Copies the fields into the PropertyGrid items so the grid shows the preset values.
            SetPropertyWindowProperties(pg);
            ProcessingPresetButtonClick = false;

            // Returns the cursor to the top margin; Display resets it as well.
            _yPos = MarginTop;


        }

        /// <summary>
        /// Shows chord grids above a treble staff, with a bottom margin of 55 and gaps of 15 after
        /// the grid row and 15 after the treble staff. The other values match PresetTrebleOnly, and
        /// the update follows the same field-then-grid order.
        /// </summary>
        public void PresetGridsTreble(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pg)
        {
            _marginLeft = 50;
            _marginRight = 50;
            _marginTop = 50;
            _marginBottom = 55;

            _showChordGrids = true;
            _showTrebleClef = true;
            _showBassClef = false;
            _showTabTrebleClef = false;
            _showTabBassClef = false;


            //GRIDS
            _gridNumberOfFrets = 6;
            _gridNumberOfStrings = 6;
            _gridSpaceBetweenFrets = 5;
            _gridSpaceBetweenStrings = 5;
            _spaceBetweenGrids = 15;
            _spaceBeforeGrid = 0;
            _spaceAfterGrid = 15;
            _lineThicknessGrid = 1;

            //TREBLE
            _lineThicknessTc = 1;
            _numberOfLinesTc = 5;
            _spaceBetweenLinesTc = 5;
            _spaceBeforeTreble = 0;
            // A gap of 15 here, against 18 in the treble-only preset.
            _spaceAfterTreble = 15;
            _measuresPerStaffTc = 4;

            //TAB TREBLE
            _lineThicknessTabTc = 1;
            _numberOfLinesTabTc = 6;
            _spaceBetweenLinesTabTc = 5;
            _spaceBeforeTabTc = 0;
            _spaceAfterTabTreble = 5;
            _measuresPerStaffTabTc = 4;

            //BASS
            _lineThicknessBc = 1;
            _numberOfLinesBc = 5;
            _spaceBetweenLinesBc = 5;
            _spaceBeforeBc = 0;
            _spaceAfterBc = 5;
            _measuresPerStaffBc = 4;

            //TAB BASS
            _lineThicknessTabBc = 1;
            _numberOfLinesTabBc = 4;
            _spaceBetweenLinesTabBc = 5;
            _spaceBeforeTabBc = 0;
            _spaceAfterTabBc = 5;
            _measuresPerStaffTabBc = 4;


            // True only while the grid is being filled.
            ProcessingPresetButtonClick = true;


            SetPropertyWindowProperties(pg);
            ProcessingPresetButtonClick = false;

            _yPos = MarginTop;

        }

        /// <summary>
        /// Shows chord grids only, with a bottom margin of 47. The staff fields are still reset so
        /// that a later switch to a staff layout starts from known values.
        /// </summary>
        public void PresetGridsOnly(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pg)
        {
            _marginLeft = 50;
            _marginRight = 50;
            _marginTop = 50;
            _marginBottom = 47;

            _showChordGrids = true;
            _showTrebleClef = false;
            _showBassClef = false;
            _showTabTrebleClef = false;
            _showTabBassClef = false;


            //GRIDS
            _gridNumberOfFrets = 6;
            _gridNumberOfStrings = 6;
            _gridSpaceBetweenFrets = 5;
            _gridSpaceBetweenStrings = 5;

            // The two grid gaps are written twice in this method with the same values.
            _spaceBeforeGrid = 0;
            _spaceAfterGrid = 15;
            _spaceBetweenGrids = 15;
            _spaceBeforeGrid = 0;
            _spaceAfterGrid = 15;
            _lineThicknessGrid = 1;

            //TREBLE
            _lineThicknessTc = 1;
            _numberOfLinesTc = 5;
            _spaceBetweenLinesTc = 5;
            _spaceBeforeTreble = 0;
            _spaceAfterTreble = 15;
            _measuresPerStaffTc = 4;

            //TAB TREBLE
            _lineThicknessTabTc = 1;
            _numberOfLinesTabTc = 6;
            _spaceBetweenLinesTabTc = 5;
            _spaceBeforeTabTc = 0;
            _spaceAfterTabTreble = 5;
            _measuresPerStaffTabTc = 4;

            //BASS
            _lineThicknessBc = 1;
            _numberOfLinesBc = 5;
            _spaceBetweenLinesBc = 5;
            _spaceBeforeBc = 0;
            _spaceAfterBc = 5;
            _measuresPerStaffBc = 4;

            //TAB BASS
            _lineThicknessTabBc = 1;
            _numberOfLinesTabBc = 4;
            _spaceBetweenLinesTabBc = 5;
            _spaceBeforeTabBc = 0;
            _spaceAfterTabBc = 5;
            _measuresPerStaffTabBc = 4;


            // True only while the grid is being filled.
            ProcessingPresetButtonClick = true;


            SetPropertyWindowProperties(pg);
            ProcessingPresetButtonClick = false;


            _yPos = MarginTop;

        }

        /// <summary>
        /// Copies each backing field into the PropertyGrid item whose Name equals the property
        /// identifier written here, so the names must follow the C# property names, not the
        /// DisplayName labels. The presets never write the ShowMeasures flags, and this method does
        /// not push them, so those keep their current values.
        /// </summary>
        void SetPropertyWindowProperties(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pg)
        {
            PropertyItem pi;

            // Each pair looks up one item by name and then assigns its Value.
            pi = pg.Properties.Where(c => c.Name == "MarginLeft").FirstOrDefault();
            pi.Value = _marginLeft.ToString();

            pi = pg.Properties.Where(c => c.Name == "MarginRight").FirstOrDefault();
            pi.Value = _marginRight.ToString();

            pi = pg.Properties.Where(c => c.Name == "MarginTop").FirstOrDefault();
            pi.Value = _marginTop.ToString();

            pi = pg.Properties.Where(c => c.Name == "MarginBottom").FirstOrDefault();
            pi.Value = _marginBottom.ToString();

            pi = pg.Properties.Where(c => c.Name == "ShowChordGrids").FirstOrDefault();
            pi.Value = _showChordGrids.ToString();

            pi = pg.Properties.Where(c => c.Name == "ShowTrebleClef").FirstOrDefault();
            pi.Value = _showTrebleClef;

            pi = pg.Properties.Where(c => c.Name == "ShowBassClef").FirstOrDefault();
            pi.Value = _showBassClef;

            pi = pg.Properties.Where(c => c.Name == "ShowTabTrebleClef").FirstOrDefault();
            pi.Value = _showTabTrebleClef.ToString();

            pi = pg.Properties.Where(c => c.Name == "ShowTabBassClef").FirstOrDefault();
            pi.Value = _showTabBassClef.ToString();

            pi = pg.Properties.Where(c => c.Name == "GridNumberOfFrets").FirstOrDefault();
            pi.Value = _gridNumberOfFrets.ToString();

            pi = pg.Properties.Where(c => c.Name == "GridNumberOfStrings").FirstOrDefault();
            pi.Value = _gridNumberOfStrings;

            pi = pg.Properties.Where(c => c.Name == "GridSpaceBetweenFrets").FirstOrDefault();
            pi.Value = _gridSpaceBetweenFrets.ToString();

            pi = pg.Properties.Where(c => c.Name == "GridSpaceBetweenStrings").FirstOrDefault();
            pi.Value = _gridSpaceBetweenStrings.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBetweenGrids").FirstOrDefault();
            pi.Value = _spaceBetweenGrids.ToString();

            pi = pg.Properties.Where(c => c.Name == "LineThicknessGrid").FirstOrDefault();
            pi.Value = _lineThicknessGrid.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBeforeGrid").FirstOrDefault();
            pi.Value = _spaceBeforeGrid.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceAfterGrid").FirstOrDefault();
            pi.Value = _spaceAfterGrid.ToString();

            //TREBLE
            pi = pg.Properties.Where(c => c.Name == "LineThicknessTc").FirstOrDefault();
            pi.Value = _lineThicknessTc.ToString();

            pi = pg.Properties.Where(c => c.Name == "NumberOfLinesTc").FirstOrDefault();
            pi.Value = _numberOfLinesTc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBetweenLinesTc").FirstOrDefault();
            pi.Value = _spaceBetweenLinesTc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBeforeTc").FirstOrDefault();
            pi.Value = _spaceBeforeTreble.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceAfterTc").FirstOrDefault();
            pi.Value = _spaceAfterTreble.ToString();

            pi = pg.Properties.Where(c => c.Name == "MeasuresPerStaffTc").FirstOrDefault();
            pi.Value = _measuresPerStaffTc.ToString();

            //TAB TREBLE
            pi = pg.Properties.Where(c => c.Name == "LineThicknessTabTc").FirstOrDefault();
            pi.Value = _lineThicknessTabTc.ToString();

            pi = pg.Properties.Where(c => c.Name == "NumberOfLinesTabTc").FirstOrDefault();
            pi.Value = _numberOfLinesTabTc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBetweenLinesTabTc").FirstOrDefault();
            pi.Value = _spaceBetweenLinesTabTc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBeforeTabTc").FirstOrDefault();
            pi.Value = _spaceBeforeTabTc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceAfterTabTc").FirstOrDefault();
            pi.Value = _spaceAfterTabTreble.ToString();

            pi = pg.Properties.Where(c => c.Name == "MeasuresPerStaffTabTc").FirstOrDefault();
            pi.Value = _measuresPerStaffTabTc.ToString();

            //BASS
            pi = pg.Properties.Where(c => c.Name == "LineThicknessBc").FirstOrDefault();
            pi.Value = _lineThicknessBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "NumberOfLinesBc").FirstOrDefault();
            pi.Value = _numberOfLinesBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBetweenLinesBc").FirstOrDefault();
            pi.Value = _spaceBetweenLinesBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBeforeBc").FirstOrDefault();
            pi.Value = _spaceBeforeBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceAfterBc").FirstOrDefault();
            pi.Value = _spaceAfterBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "MeasuresPerStaffBc").FirstOrDefault();
            pi.Value = _measuresPerStaffBc.ToString();

            //TAB BASS
            pi = pg.Properties.Where(c => c.Name == "LineThicknessTabBc").FirstOrDefault();
            pi.Value = _lineThicknessTabBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "NumberOfLinesTabBc").FirstOrDefault();
            pi.Value = _numberOfLinesTabBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBetweenLinesTabBc").FirstOrDefault();
            pi.Value = _spaceBetweenLinesTabBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceBeforeTabBc").FirstOrDefault();
            pi.Value = _spaceBeforeTabBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "SpaceAfterTabBc").FirstOrDefault();
            pi.Value = _spaceAfterTabBc.ToString();

            pi = pg.Properties.Where(c => c.Name == "MeasuresPerStaffTabBc").FirstOrDefault();
            pi.Value = _measuresPerStaffTabBc.ToString();
        }

        /// <summary>
        /// Shows chord grids, a treble staff and a bass staff, with a bottom margin of 50. The
        /// wider gaps (20 after the grid row and after the treble staff, 25 after the bass staff)
        /// space these taller systems apart.
        /// </summary>
        public void PresetGridsTrebleBass(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pg)
        {
            _marginLeft = 50;
            _marginRight = 50;
            _marginTop = 50;
            _marginBottom = 50;

            _showChordGrids = true;
            _showTrebleClef = true;
            _showBassClef = true;
            _showTabTrebleClef = false;
            _showTabBassClef = false;


            //GRIDS
            _gridNumberOfFrets = 6;
            _gridNumberOfStrings = 6;
            _gridSpaceBetweenFrets = 5;
            _gridSpaceBetweenStrings = 5;
            _spaceBetweenGrids = 15;
            _spaceBeforeGrid = 0;
            // A gap of 20 after the grid row, against 15 in most presets.
            _spaceAfterGrid = 20;
            _lineThicknessGrid = 1;

            //TREBLE
            _lineThicknessTc = 1;
            _numberOfLinesTc = 5;
            _spaceBetweenLinesTc = 5;
            _spaceBeforeTreble = 0;
            _spaceAfterTreble = 20;
            _measuresPerStaffTc = 4;

            //TAB TREBLE
            _lineThicknessTabTc = 1;
            _numberOfLinesTabTc = 6;
            _spaceBetweenLinesTabTc = 5;
            _spaceBeforeTabTc = 0;
            _spaceAfterTabTreble = 5;
            _measuresPerStaffTabTc = 4;

            //BASS
            _lineThicknessBc = 1;
            _numberOfLinesBc = 5;
            _spaceBetweenLinesBc = 5;
            _spaceBeforeBc = 0;
            // A gap of 25 after the bass staff, the last enabled section, so it becomes the space
            // before the next system.
            _spaceAfterBc = 25;
            _measuresPerStaffBc = 4;

            //TAB BASS
            _lineThicknessTabBc = 1;
            _numberOfLinesTabBc = 4;
            _spaceBetweenLinesTabBc = 5;
            _spaceBeforeTabBc = 0;
            _spaceAfterTabBc = 5;
            _measuresPerStaffTabBc = 4;


            // True only while the grid is being filled.
            ProcessingPresetButtonClick = true;


            SetPropertyWindowProperties(pg);
            ProcessingPresetButtonClick = false;


            _yPos = MarginTop;

        }

        /// <summary>
        /// Turns on all five sections, with a bottom margin of 55, a gap of 15 after each of the
        /// first four sections and 33 after the TAB bass staff. With all of them on, Display draws
        /// three pairs of joining lines per system, from the treble top to the bass, TAB treble and
        /// TAB bass bottoms.
        /// </summary>
        public void PresetGridsTrebleTabTrebleBassTabBass(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pg)
        {

            _marginLeft = 50;
            _marginRight = 50;
            _marginTop = 50;
            _marginBottom = 55;

            _showChordGrids = true;
            _showTrebleClef = true;
            _showBassClef = true;
            _showTabTrebleClef = true;
            _showTabBassClef = true;


            //GRIDS
            _gridNumberOfFrets = 6;
            _gridNumberOfStrings = 6;
            _gridSpaceBetweenFrets = 5;
            _gridSpaceBetweenStrings = 5;
            _spaceBetweenGrids = 15;
            _spaceBeforeGrid = 0;
            _spaceAfterGrid = 15;
            _lineThicknessGrid = 1;


            //TREBLE
            _lineThicknessTc = 1;
            _numberOfLinesTc = 5;
            _spaceBetweenLinesTc = 5;
            _spaceBeforeTreble = 0;
            _spaceAfterTreble = 15;
            _measuresPerStaffTc = 4;

            //TAB TREBLE
            _lineThicknessTabTc = 1;
            _numberOfLinesTabTc = 6;
            _spaceBetweenLinesTabTc = 5;
            _spaceBeforeTabTc = 0;
            _spaceAfterTabTreble = 15;
            _measuresPerStaffTabTc = 4;

            //BASS
            _lineThicknessBc = 1;
            _numberOfLinesBc = 5;
            _spaceBetweenLinesBc = 5;
            _spaceBeforeBc = 0;
            _spaceAfterBc = 15;
            _measuresPerStaffBc = 4;

            //TAB BASS
            _lineThicknessTabBc = 1;
            _numberOfLinesTabBc = 4;
            _spaceBetweenLinesTabBc = 5;
            _spaceBeforeTabBc = 0;
            // A gap of 33 after the TAB bass staff, which ends each system, separating it from the
            // next system's grid row.
            _spaceAfterTabBc = 33;
            _measuresPerStaffTabBc = 4;


            // True only while the grid is being filled.
            ProcessingPresetButtonClick = true;


            SetPropertyWindowProperties(pg);
            ProcessingPresetButtonClick = false;


            _yPos = MarginTop;

        }

        /// <summary>
        /// Shows a treble and a bass staff without grids, with a bottom margin of 50 and a gap of
        /// 18 after each staff. Display joins the two with vertical lines at both margins on each
        /// system.
        /// </summary>
        public void PresetTrebleBass(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pg)
        {
            _marginLeft = 50;
            _marginRight = 50;
            _marginTop = 50;
            _marginBottom = 50;

            _showTrebleClef = true;
            _showChordGrids = false;
            _showBassClef = true;
            _showTabTrebleClef = false;
            _showTabBassClef = false;


            //GRIDS
            _gridNumberOfFrets = 6;
            _gridNumberOfStrings = 6;
            _gridSpaceBetweenFrets = 5;
            _gridSpaceBetweenStrings = 5;
            _spaceBetweenGrids = 15;
            _spaceBeforeGrid = 0;
            _spaceAfterGrid = 15;
            _lineThicknessGrid = 1;

            //TREBLE
            _lineThicknessTc = 1;
            _numberOfLinesTc = 5;
            _spaceBetweenLinesTc = 5;
            _spaceBeforeTreble = 0;
            _spaceAfterTreble = 18;
            _measuresPerStaffTc = 4;

            //TAB TREBLE
            _lineThicknessTabTc = 1;
            _numberOfLinesTabTc = 6;
            _spaceBetweenLinesTabTc = 5;
            _spaceBeforeTabTc = 0;
            _spaceAfterTabTreble = 5;
            _measuresPerStaffTabTc = 4;

            //BASS
            _lineThicknessBc = 1;
            _numberOfLinesBc = 5;
            _spaceBetweenLinesBc = 5;
            _spaceBeforeBc = 0;
            // A gap of 18 after the bass staff, against 5 in the presets where bass is off.
            _spaceAfterBc = 18;
            _measuresPerStaffBc = 4;

            //TAB BASS
            _lineThicknessTabBc = 1;
            _numberOfLinesTabBc = 4;
            _spaceBetweenLinesTabBc = 5;
            _spaceBeforeTabBc = 0;
            _spaceAfterTabBc = 5;
            _measuresPerStaffTabBc = 4;


            // True only while the grid is being filled.
            ProcessingPresetButtonClick = true;


            SetPropertyWindowProperties(pg);
            ProcessingPresetButtonClick = false;


            _yPos = MarginTop;

        }

        /// <summary>
        /// Shows a treble staff with a TAB treble staff beneath it, a bottom margin of 55 and a gap
        /// of 15 after each staff. Display joins them from the treble top to the TAB treble staff's
        /// last line.
        /// </summary>
        public void PresetTrebleTab(Xceed.Wpf.Toolkit.PropertyGrid.PropertyGrid pg)
        {
            _marginLeft = 50;
            _marginRight = 50;
            _marginTop = 50;
            _marginBottom = 55;

            _showTrebleClef = true;
            _showChordGrids = false;
            _showBassClef = false;
            _showTabTrebleClef = true;
            _showTabBassClef = false;


            //GRIDS
            _gridNumberOfFrets = 6;
            _gridNumberOfStrings = 6;
            _gridSpaceBetweenFrets = 5;
            _gridSpaceBetweenStrings = 5;
            _spaceBetweenGrids = 15;
            _spaceBeforeGrid = 0;
            _spaceAfterGrid = 15;
            _lineThicknessGrid = 1;

            //TREBLE
            _lineThicknessTc = 1;
            _numberOfLinesTc = 5;
            _spaceBetweenLinesTc = 5;
            _spaceBeforeTreble = 0;
            _spaceAfterTreble = 15;
            _measuresPerStaffTc = 4;

            //TAB TREBLE
            _lineThicknessTabTc = 1;
            _numberOfLinesTabTc = 6;
            _spaceBetweenLinesTabTc = 5;
            _spaceBeforeTabTc = 0;
            // A gap of 15 after the TAB treble staff, the last enabled section of each system
            // here.
            _spaceAfterTabTreble = 15;
            _measuresPerStaffTabTc = 4;

            //BASS
            _lineThicknessBc = 1;
            _numberOfLinesBc = 5;
            _spaceBetweenLinesBc = 5;
            _spaceBeforeBc = 0;
            _spaceAfterBc = 5;
            _measuresPerStaffBc = 4;

            //TAB BASS
            _lineThicknessTabBc = 1;
            _numberOfLinesTabBc = 4;
            _spaceBetweenLinesTabBc = 5;
            _spaceBeforeTabBc = 0;
            _spaceAfterTabBc = 5;
            _measuresPerStaffTabBc = 4;


            // True only while the grid is being filled.
            ProcessingPresetButtonClick = true;


            SetPropertyWindowProperties(pg);
            ProcessingPresetButtonClick = false;


            _yPos = MarginTop;

        }
        #endregion
    }
}
