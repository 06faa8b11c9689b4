using SWATFilesEditor;
using SWATFilesEditor.Files;
using Xunit;

namespace SWAT.Tests
{
    /// <summary>
    /// Jobs L2 to L4 and L11 to L13: opening, reading, writing and saving files.
    /// </summary>
    public class SwatFileTests
    {
        [Fact]
        public void CreateFile_OpensTheClassOfTheExtensionAndReadsItsTitle()
        {
            string path = Samples.Write(Samples.Folder(), "000010001.gw", Samples.Title, Samples.Labelled("1000.0000", "SHALLST"));

            SwatFile file = SwatFile.CreateFile(path);

            Assert.IsType<GWFile>(file);
            Assert.Equal(("1", "AGRL", "510011", "0-2"), (file.Title.Subbasin, file.Title.Landuse, file.Title.Soil, file.Title.Slope));
            Assert.Equal("1000.000000", file.GetParameters("SHALLST")[0].Value);
        }
    }
}
