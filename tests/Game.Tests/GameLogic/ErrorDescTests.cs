/*
 * Checks that ErrorDesc looks a code up in the table of the active language, and that a language
 * with no table gives null rather than another language's text.
 */
using Database;
using GameLogic;
using Xunit;

namespace Game.Tests.GameLogic
{
    public class ErrorDescTests
    {
        /// <summary>A code's description in a language, the active language put back after.</summary>
        static ErrorDesc.Desc In(LanguageType language, ErrorCode code)
        {
            // Localize.language is static and shared by every test, so it is saved here and put
            // back in finally, even when the lookup throws.
            var before = Localize.language;
            Localize.language = language;
            try
            {
                return ErrorDesc.GetErrorCodeDesc(code);
            }
            finally
            {
                Localize.language = before;
            }
        }

        [Fact]
        public void TextFollowsTheActiveLanguage()
        {
            Assert.Equal("マップ切替失敗", In(LanguageType.jpn, ErrorCode.SystemChangeMapFailed).text);
            Assert.Equal("切换地图失败", In(LanguageType._default, ErrorCode.SystemChangeMapFailed).text);
            Assert.NotNull(In(LanguageType.cht, ErrorCode.SystemChangeMapFailed));
            Assert.NotNull(In(LanguageType.tha, ErrorCode.SystemChangeMapFailed));
        }

        [Fact]
        public void ALanguageWithoutATableGivesNull()
        {
            Assert.Null(In(LanguageType.eng, ErrorCode.SystemChangeMapFailed));
            Assert.Null(In(LanguageType.English, ErrorCode.OK));
        }
    }
}
