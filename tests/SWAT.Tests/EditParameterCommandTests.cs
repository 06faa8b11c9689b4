/*
 * Checks how one model.in command is split. Fields are separated by double underscores, the
 * parameter and file come before the first field break, and the new value follows the space. The
 * tests cover a full command, when braces count as a category, list matching, and the exceptions
 * thrown for bad input.
 */
using SWATFilesEditor;
using Xunit;

namespace SWAT.Tests
{
    /// <summary>
    /// Parsing an edit command.
    /// </summary>
    public class EditParameterCommandTests
    {
        [Fact]
        public void FullCommand_GivesEveryField()
        {
            // The change type is upper-cased, and subbasins "1-3,5" expand to 1, 2, 3, 5. The
            // parentheses stay in the name, while Columns holds only their contents. The file name
            // is what lies between the first and last dot.
            var command = new EditParameterCommand("v__SOL_K(1-2).000010001.sol__B__CLAY,LOAM__AGRL__1-3,5__0-5__([SOL_ZMX]>100) 0.25");

            Assert.Equal("V", command.ChangeType);
            Assert.Equal("SOL_K(1-2)", command.ParameterInfo.Name);
            Assert.Equal("1-2", command.ParameterInfo.Columns);
            Assert.False(command.ParameterInfo.HasCategory);
            Assert.Equal("000010001", command.FileName);
            Assert.Equal("sol", command.FileExtention);
            Assert.Equal("B", command.HydrologicGroup);
            Assert.Equal("CLAY,LOAM", command.SoilTexture);
            Assert.Equal("AGRL", command.Landuse);
            Assert.Equal(new[] { "1", "2", "3", "5" }, command.Subbasins);
            Assert.Equal("0-5", command.Slope);
            Assert.Equal("([SOL_ZMX]>100)", command.ConditionalFilter);
            Assert.Equal("0.25", command.NewValue);
            Assert.True(command.HasFileName && command.HasHydrologicGroup && command.HasSoilTexture && command.HasLanduse
                && command.HasSubbasin && command.HasSlope && command.HasConditionalFilter);
        }

        [Fact]
        public void BracesBeforeTheFirstDot_AreTheCategory()
        {
            var command = new EditParameterCommand("r__HEAT_UNITS{[],1}.mgt 0.1");

            Assert.Equal("R", command.ChangeType);
            Assert.Equal("HEAT_UNITS", command.ParameterInfo.Name);
            Assert.Equal("[],1", command.ParameterInfo.Category);
            Assert.Equal("mgt", command.FileExtention);
            Assert.False(command.HasFileName || command.HasHydrologicGroup || command.HasSubbasin || command.HasConditionalFilter);

            // Braces after the first dot belong to the file name, so CN2 gets no category.
            var later = new EditParameterCommand("v__CN2.a{1}.mgt 70");
            Assert.Equal("CN2", later.ParameterInfo.Name);
            Assert.False(later.ParameterInfo.HasCategory);
            Assert.Equal("a{1}", later.FileName);
        }

        [Fact]
        public void FileName_JoinsTheMiddlePartsWithDots()
        {
            Assert.Equal("basins.x", new EditParameterCommand("v__SURLAG.basins.x.bsn 2").FileName);
        }

        [Fact]
        public void Contains_MatchesListedItemsIgnoringCase()
        {
            // The empty item in "A,,B" never matches an empty string. The four underscores leave
            // the subbasin field empty, while slope still reads 0-2,2-8.
            var command = new EditParameterCommand("a__CN2.mgt__A,,B__CLAY__AGRL,PAST____0-2,2-8 -2");

            Assert.True(command.HydrologicGroupContains("b"));
            Assert.False(command.HydrologicGroupContains(""));
            Assert.True(command.SoilTextureContains("Clay"));
            Assert.True(command.LanduseContains("past"));
            Assert.False(command.LanduseContains("FRST"));
            Assert.True(command.SlopeContains("2-8"));
            Assert.False(command.HasSubbasin);
        }

        [Fact]
        public void UnbalancedParenthesesInTheFilter_AreRejected()
        {
            // A missing closing parenthesis and an extra one each throw a plain Exception with
            // these messages.
            Assert.Equal(") expected", Assert.Throws<Exception>(() => new EditParameterCommand("v__CN2.mgt____________(([CN2]>70) 75")).Message);
            Assert.Equal("Invalid expression term ')'", Assert.Throws<Exception>(() => new EditParameterCommand("v__CN2.mgt____________[CN2]>70) 75")).Message);
        }

        [Fact]
        public void CommandWithoutFields_Throws_AndAMissingValueIsEmpty()
        {
            // A command with no double underscore throws. One with no space keeps its value empty
            // instead of failing.
            Assert.Throws<IndexOutOfRangeException>(() => new EditParameterCommand("CN2.mgt 75"));
            Assert.Equal("", new EditParameterCommand("v__CN2.mgt").NewValue);
        }

        [Fact]
        public void SubbasinThatIsNotANumber_Throws()
        {
            // The range 1-x fails number parsing.
            Assert.Throws<FormatException>(() => new EditParameterCommand("v__CN2.mgt______AGRL__1-x 75"));
        }
    }
}
