/*
 * Checks text lookups by numeric id, by a TextDef constant and through the instance's confirm
 * helper, and that an id with no text gives the empty string.
 */
using Locale;
using Xunit;

namespace Game.Tests.Locale
{
    public class TextManagerTests
    {
        [Fact]
        public void GivesATextByIdAndByTextDef()
        {
            Assert.Equal("Confirm", TextManager.GetText_S(347677));
            Assert.Equal("Confirm", TextManager.Instance.GetTextConfirm());
            Assert.Equal("Cancel", TextManager.GetText_S(TextDef.D_4));
            Assert.Equal(string.Empty, TextManager.GetText_S(1));
        }
    }
}
