/*
 * Checks, for each named int setting of SheetMusicView, that its setter takes both ends of the
 * given range and throws ValidationException for one below or one above, leaving the stored value
 * unchanged. Each InlineData row runs the same method on a fresh view and looks the property up by
 * name through reflection.
 */
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Xunit;

namespace BlankSheetMusic.Tests
{
    public class SheetMusicViewTests
    {
        /// <summary>
        /// An edit in the grid goes through these setters: both ends of a range are taken, a value
        /// just past either end throws ValidationException and leaves the setting as it was.
        /// </summary>
        [Theory]
        [InlineData("MarginLeft", 0, 100)]
        [InlineData("MarginRight", 0, 100)]
        [InlineData("MarginTop", 0, 100)]
        [InlineData("MarginBottom", 0, 100)]
        [InlineData("SpaceBetweenGrids", 0, 100)]
        [InlineData("GridNumberOfStrings", 2, 10)]
        [InlineData("GridNumberOfFrets", 2, 10)]
        [InlineData("GridSpaceBetweenStrings", 2, 10)]
        [InlineData("GridSpaceBetweenFrets", 2, 10)]
        [InlineData("SpaceBeforeGrid", 0, 100)]
        [InlineData("SpaceAfterGrid", 0, 100)]
        [InlineData("LineThicknessGrid", 1, 5)]
        [InlineData("NumberOfLinesTc", 2, 10)]
        [InlineData("LineThicknessTc", 1, 5)]
        [InlineData("SpaceBetweenLinesTc", 1, 10)]
        [InlineData("SpaceBeforeTc", 0, 100)]
        [InlineData("SpaceAfterTc", 0, 100)]
        [InlineData("MeasuresPerStaffTc", 1, 10)]
        [InlineData("NumberOfLinesTabTc", 2, 10)]
        [InlineData("LineThicknessTabTc", 1, 5)]
        [InlineData("SpaceBetweenLinesTabTc", 1, 10)]
        [InlineData("SpaceBeforeTabTc", 0, 100)]
        [InlineData("SpaceAfterTabTc", 0, 100)]
        [InlineData("MeasuresPerStaffTabTc", 1, 10)]
        [InlineData("NumberOfLinesTabBc", 2, 10)]
        [InlineData("LineThicknessTabBc", 1, 5)]
        [InlineData("SpaceBetweenLinesTabBc", 1, 10)]
        [InlineData("SpaceBeforeTabBc", 0, 100)]
        [InlineData("SpaceAfterTabBc", 0, 100)]
        [InlineData("MeasuresPerStaffTabBc", 1, 10)]
        [InlineData("NumberOfLinesBc", 2, 10)]
        [InlineData("LineThicknessBc", 1, 5)]
        [InlineData("SpaceBetweenLinesBc", 1, 10)]
        [InlineData("SpaceBeforeBc", 0, 100)]
        [InlineData("SpaceAfterBc", 0, 100)]
        [InlineData("MeasuresPerStaffBc", 1, 10)]
        public void IntSettingTakesItsRangeAndRefusesJustPastIt(string name, int lowest, int highest)
        {
            SheetMusicView view = new SheetMusicView();
            // GetProperty returns null for a name the type lacks, so a misspelt row fails at the
            // first SetValue with a NullReferenceException instead of an assertion.
            PropertyInfo setting = typeof(SheetMusicView).GetProperty(name);

            setting.SetValue(view, lowest);
            Assert.Equal(lowest, setting.GetValue(view));
            // Setting highest last makes it the value that must survive the refused writes below:
            // for a 2 to 10 row, after 10 is taken, both 1 and 11 must leave 10 in place.
            setting.SetValue(view, highest);
            Assert.Equal(highest, setting.GetValue(view));

            foreach (int outside in new[] { lowest - 1, highest + 1 })
            {
                // PropertyInfo.SetValue wraps whatever the setter throws in a
                // TargetInvocationException, so the setter's own exception is read from
                // InnerException.
                TargetInvocationException thrown = Assert.Throws<TargetInvocationException>(() => setting.SetValue(view, outside));
                Assert.IsType<ValidationException>(thrown.InnerException);
                // The check is against highest, not lowest, because highest was the last value
                // accepted, so a setter that stored the value before throwing fails here.
                Assert.Equal(highest, setting.GetValue(view));
            }
        }
    }
}
