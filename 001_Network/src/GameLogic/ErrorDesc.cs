/*
 * Looks up a localized description for an error code according to the current UI language. It
 * keeps one static table per language, each keyed by ErrorCode. The static constructor runs every
 * Init method once, before any lookup can happen. GetErrorCodeDesc then reads Localize.language on
 * each call and queries the matching table, so a language switch takes effect on the next call.
 */
using System.Collections.Generic;
using Database;
using UnityEngine;

namespace GameLogic
{
	public partial class ErrorDesc
	{
		/// <summary>
		/// Each of these tables is reached only through its own case in GetErrorCodeDesc.
		/// </summary>
		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_CHT = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_ENG = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_JPN = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_KOR = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_RUS = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_THA = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_CHS = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_ENU = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_VIE = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		private static Dictionary<ErrorCode, ErrorDesc.Desc> errorDescErrorCode_VER = new Dictionary<ErrorCode, ErrorDesc.Desc>();

		/// <summary>
		/// The runtime runs this once, before the first access to any static member, so
		/// GetErrorCodeDesc never sees the tables before their Init calls.
		/// </summary>
		static ErrorDesc()
		{
			ErrorDesc.InitErrorCode_CHT();
			ErrorDesc.InitErrorCode_ENG();
			ErrorDesc.InitErrorCode_JPN();
			ErrorDesc.InitErrorCode_KOR();
			ErrorDesc.InitErrorCode_RUS();
			ErrorDesc.InitErrorCode_THA();
			ErrorDesc.InitErrorCode_CHS();
			ErrorDesc.InitErrorCode_ENU();
			ErrorDesc.InitErrorCode_VIE();
			ErrorDesc.InitErrorCode_VER();
		}

		/// <summary>
		/// Returns null when the language has no case or the code is absent from that language's
		/// table, so callers must handle null.
		/// </summary>
		public static ErrorDesc.Desc GetErrorCodeDesc(ErrorCode code)
		{
			ErrorDesc.Desc result;
			switch (Localize.language)
			{
			case LanguageType.cht:
				// On a missing key, TryGetValue sets result to its default (null), and the bool
				// result is discarded.
				ErrorDesc.errorDescErrorCode_CHT.TryGetValue(code, out result);
				break;
			case LanguageType.eng:
				ErrorDesc.errorDescErrorCode_ENG.TryGetValue(code, out result);
				break;
			case LanguageType.jpn:
				ErrorDesc.errorDescErrorCode_JPN.TryGetValue(code, out result);
				break;
			case LanguageType.kor:
				ErrorDesc.errorDescErrorCode_KOR.TryGetValue(code, out result);
				break;
			case LanguageType.rus:
				ErrorDesc.errorDescErrorCode_RUS.TryGetValue(code, out result);
				break;
			case LanguageType.tha:
				ErrorDesc.errorDescErrorCode_THA.TryGetValue(code, out result);
				break;
			// The default language reads the CHS table rather than ENG.
			case LanguageType._default:
				ErrorDesc.errorDescErrorCode_CHS.TryGetValue(code, out result);
				break;
			case LanguageType.enu:
				ErrorDesc.errorDescErrorCode_ENU.TryGetValue(code, out result);
				break;
			case LanguageType.vietnam:
				ErrorDesc.errorDescErrorCode_VIE.TryGetValue(code, out result);
				break;
			case LanguageType.version:
				ErrorDesc.errorDescErrorCode_VER.TryGetValue(code, out result);
				break;
			// Any language value without a case yields null without consulting a table.
			default:
				result = null;
				break;
			}
			return result;
		}
	}
}
