/*
 * Returns fixed display texts for the client's current language: progress labels for checking,
 * downloading, unpacking and verifying resources, failure messages, version and network notices,
 * button captions and dialog prompts. Each member is a read-only static string property, and each
 * getter works the same way. It starts from string.Empty, switches on Localize.language, stores
 * the literal of the matching LanguageType case and returns it. Nothing is cached; the language is
 * read at every access, so Localize.language should be set before texts are fetched, and a later
 * change shows up on the next read. A language value with no case of its own yields string.Empty.
 */
using Database;

/// <summary>
/// Static class with no fields; every property is reached as UpdateText.Name, and Localize.language
/// is the only input that changes a result.
/// </summary>
public static class UpdateText
{
    #region PATCH

        // 初始化资源
        public static string STATE_CHECK_RES                {  get {
                // Starting from string.Empty sets what comes back when no case assigns a literal.
                // It also meets C#'s rule that the local must be definitely assigned before the
                // final return reads it.
                string str = string.Empty;

                // Localize.language is read here at every access rather than stored, so switching
                // language at runtime changes what the very next read returns. Each label is a
                // distinct LanguageType value, and the matching case assigns str and breaks out.
                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "初始化资源";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "初始化資源";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            // English literals in this class end with one space, and that space is
                            // part of the returned value. Concatenating STATE_CHECK_RES + "50%"
                            // therefore gives "Initializing Resources 50%".
                            str = "Initializing Resources ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "データ更新"; 
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "เริ่มต้นค่าทรัพยฯ";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    // Reached by any LanguageType value without its own label, including an
                    // out-of-range integer cast to the enum. It leaves str untouched, so the
                    // property returns string.Empty.
                    default:
                        break;
                }

                // Single exit point. The branches only assign str, so the value handed back is
                // exactly the literal the matched case stored.
                return str;
            }
        }

    // 更新客户端
        public static string STATE_UPDATE_APP               {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "更新客户端";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "更新用戶端";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Updating Game Client ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "クライアント更新";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "อัพเดตไคลเอ็นท์";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }

    // 更新基础资源
        public static string STATE_DOWNLOAD_BASE_RES         { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "更新基础资源";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "更新基礎資源";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Updating Basic Resources ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "基礎データ更新";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "อัพเดตทรัพยฯพื้นฐาน";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        
    // 资源释放中
        public static string STATE_UNZIP_RES                 {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "资源释放中";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "資源釋放中";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Releasing Resources ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "データ解凍中";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "กำลังปล่อยทรัพยฯ";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        
    // 下载补丁资源
        public static string STATE_DOWNLOAD_PATCH_RES       { get { 
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "下载补丁资源";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "下載補丁資源";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Downloading Patch Resources ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "データダウンロード";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ดาวน์โหลดทรัพยฯปะ";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
        
    // 资源校验
        public static string STATE_VALIDATE_RES             {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "资源校验";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "資源校驗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Verifying Resources ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "データチェック";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ตรวจเช็คทรัพยฯ";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                return str;
            }
        }
        
    // 下载资源中
        public static string STATE_REPAIR_DOWNLOAD           {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "下载资源中";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "下載資源中";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Downloading Resources ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "データダウンロード中";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "กำหลังดาวน์โหลดทรัพยฯ";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
     
    // 载入中
        public static string STATE_UPDATE_FINISH             { get {
	            string str = string.Empty;
	
	            switch (Localize.language)
	            {
                    case LanguageType.Chinese_S:
                        {
                            str = "载入中";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "載入中";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            // The ellipsis is one character, not three dots, so the returned
                            // string for English is "Loading" followed by that character and a
                            // space.
                            str = "Loading… ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "ダウンロード中";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "กำลังโหลด";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

	            return str;
            }
        }


    /// <summary>
    /// update fail over all
    /// </summary>
        public static string RET_FAIL                        {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "更新失败";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "更新失敗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Update Fails ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "更新エラー";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "อัพเดตล้มเหลว";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                return str;
            }
        }
    


    /// <summary>
    /// download local xml file fail
    /// </summary>
        public static string RET_FAIL_DOWNLOAD_LOCAL_XML     {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "本地localXml文件损坏，或者文件不存在";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "本地localXml檔損壞，或者檔不存在";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Local localXml Files Are Damaged Or Do Not Exist ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "localXmlファイルが破損しています.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ไฟล์localXmlเฉพาะที่เสีย หรือไม่มีไฟล์อยู่";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                return str;
            }
        }
     
    /// <summary>
    /// 下载remote文件失败
    /// </summary>
        public static string RET_FAIL_DOWNLOAD_RES_XML {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "下载remote文件失败";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "下載remote檔失敗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Downloading remote Files Failed ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "remoteファイルダウンロードエラー";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ดาวน์โหลดไฟล์remoteล้มเหลว";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }

        /// <summary>
        /// Lookup for the message about the save path of the remote file. Chinese_S returns
        /// "remote文件保存路径出错", while English returns "Saving remote Files Failed ", so the wording of
        /// the two languages differs in emphasis.
        /// </summary>
        public static string RET_FAIL_RES_XML_PATH_ERROR { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "remote文件保存路径出错";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "remote檔保存路徑出錯";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Saving remote Files Failed ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "remoteファイル保存エラー";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "เส้นทางบันทึกไฟล์remoteผิดพลาด";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
        
        /// <summary>
        /// 下载map文件失败
        /// </summary>
        public static string RET_FAIL_DOWNLOAD_MAP_FILE {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "下载map文件失败";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "下載map檔失敗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Downloading map Files Failed ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "MAPダウンロードエラー";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ดาวน์โหลดไฟล์mapล้มเหลว";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }

        /// <summary>
        /// Despite its name, this returns a network-instability message asking the user to check
        /// the connection and retry. Each case assigns the same literal as the matching case of
        /// RET_FAIL_RES_FILE_MD5_ERROR, so code that must tell the two failures apart has to rely
        /// on which property it read, not on the text.
        /// </summary>
        public static string RET_FAIL_MAP_MD5_ERROR {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            // The full-width comma and exclamation mark are part of the literal
                            // and come back unchanged to whatever displays the string.
                            str = "网络不稳定或已断开，请检查网络后重试！";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "網路不穩定或已斷開，請檢查網路後重試！";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            // The English value is two sentences in one literal: "Network Is
                            // Unstable Or Disconnects. Please Try Again. ", including the trailing
                            // space.
                            str = "Network Is Unstable Or Disconnects. Please Try Again. ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "ネットワークが不安定或いは切断されました、";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "เน็ตไม่เสถียรหรือตัดขาด กรุณาลองใหม่หลังตรวจเน็ต!";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }

        /// <summary>
        /// Lookup for the text saying the local localXml does not exist. Chinese_S and Chinese_T
        /// assign the identical literal "本地localXml不存在", so both languages read the same; English
        /// returns "Local localXml Does Not Exist ".
        /// </summary>
        public static string RET_FAIL_LOCAL_XML_NOT_EXIST {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "本地localXml不存在";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "本地localXml不存在";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Local localXml Does Not Exist ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "ローカルlocalXmlが存在しません.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "localXmlท้องถิ่นไม่มีอยู่";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
        /// <summary>
        /// Lookup for the text saying the remote file does not exist. Chinese_S and Chinese_T share
        /// the literal "remote文件不存在", and English returns "remote Files Do Not Exist ", which
        /// starts with a lower-case word.
        /// </summary>
        public static string RET_FAIL_RES_FILE_NOT_EXIST     {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "remote文件不存在";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "remote文件不存在";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "remote Files Do Not Exist ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "remoteファイルが存在しません.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ไฟล์remoteไม่มีอยู่";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
        /// <summary>
        /// Returns the same network-instability text as RET_FAIL_MAP_MD5_ERROR, case for case. A
        /// change of wording must be made in both properties to keep the two messages in step.
        /// </summary>
        public static string RET_FAIL_RES_FILE_MD5_ERROR    { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "网络不稳定或已断开，请检查网络后重试！";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "網路不穩定或已斷開，請檢查網路後重試！";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Network Is Unstable Or Disconnects. Please Try Again. ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "ネットワークが不安定或いは切断されました、";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "เน็ตไม่เสถียรหรือตัดขาด กรุณาลองใหม่หลังตรวจเน็ต!";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
     
        /// <summary>
        /// map文件解析失败
        /// </summary>
        public static string RET_FAIL_PARSE_MAP_FILE         { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "map文件解析失败";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "map檔解析失敗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Analyzing map Resources Failed ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "MAPファイル解析エラー";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "แยกไฟล์mapล้มเหลว";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        /// <summary>
        /// 资源解压失败
        /// </summary>
        public static string RET_FAIL_UNZIP_RES_FILE { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "资源解压失败";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "資源解壓失敗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Unzipping Resources Failed ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "ソース解凍エラー";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "แตกทรัพยฯล้มเหลว";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
       
        /// <summary>
        /// localXml解析失败
        /// </summary>
        public static string RET_FAIL_PARSE_LOCAL_XML_FILE   {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "localXml解析失败";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "localXml解析失敗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Analyzing localXml Failed ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "localXml解析エラー";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "แยกlocalXmlล้มเหลว";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        
        /// <summary>
        /// localXml保存失败
        /// </summary>
        public static string RET_FAIL_SAVE_LOCAL_XML_FILE    {
            get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "localXml保存失败";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "localXml保存失敗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Saving localXml Failed ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "localXml保存失敗";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "บันทึกlocalXmล้มเหลว";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        
        /// <summary>
        /// remote解析失败
        /// </summary>
        public static string RET_FAIL_PARSE_RES_XML_FILE     {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "remote文件解析失败";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "remote檔解析失敗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Analyzing remote Files Failed ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "remoteファイル解析エラー";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "แยกไฟล์remoteล้มเหลว";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }

        //下载过程中抛出异常 服务器意外中断
        public static string RET_FAIL_EXCEPTION_DOWNLOAD     { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "服务器异常，文件下载失败";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "伺服器異常，檔下載失敗";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Server Is Abnormal. Downloading Files Fails. ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "サーバ異常、ファイルダウンロード失敗";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "เซิร์ฟเวอร์ผิดปกติ ดาวน์โหลดไฟล์ล้มเหลว";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
        #endregion

    #region update Message
    /// <summary>
    /// Lookup for the notice that the device is on WIFI. English returns "With WIFI Now ", and
    /// Chinese_S returns "当前是WIFI环境"; the getter itself does not inspect the network.
    /// </summary>
    public static string TEXT_WIFI_STATE                 { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "当前是WIFI环境";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "當前是WIFI環境";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "With WIFI Now ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "WIFI環境";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ขณะนี้คือสภาวะWIFI";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
        /// <summary>
        /// Lookup for the notice that mobile data is in use, with a reminder about traffic. It only
        /// returns text; it does not detect the connection type. English returns "Using 2G/3G/4G
        /// Traffic Now. Please Be Aware! ".
        /// </summary>
        public static string TEXT_DATA_STATE                 { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            // The literal contains a space before the full-width comma; it is
                            // returned as written.
                            str = "当前是2g/3g/4g 环境，请注意流量";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "當前是2g/3g/4g 環境，請注意流量";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Using 2G/3G/4G Traffic Now. Please Be Aware! ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "2g/3g/4g 環境です.データ容量に注意してください.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ขณะนี้คือสภาวะ2g/3g/4g  กรุณาระวังData";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        /// <summary>
        /// Lookup for the label placed before the current patch version. The getter only supplies
        /// the caption; no version number is part of the result. English returns "Current Version
        /// ", whose trailing space lets a number be appended directly.
        /// </summary>
        public static string TEXT_CURRENT_PATCH_VERSION      { 

            get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "当前版本";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "當前版本";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Current Version ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "ﾊﾞｰｼﾞｮﾝ";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "เวอร์ชั่นขณะนี้";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        /// <summary>
        /// Lookup for the caption of the newest patch version. Chinese_S and Chinese_T both assign
        /// "最新版本", and English returns "Latest Version ".
        /// </summary>
        public static string TEXT_NEXT_PATCH_VERSION         {   get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "最新版本";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "最新版本";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Latest Version ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "最新ﾊﾞｰｼﾞｮﾝ";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "เวอร์ชั่นล่าสุด";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        /// <summary>
        /// Lookup for the caption of the current resource phase. English returns "Current Resource
        /// Phase ", and Chinese_S returns "当前资源段"; like the other version captions it carries no
        /// number itself.
        /// </summary>
        public static string TEXT_CURRENT_BASE_VERSION       {

            get
            {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "当前资源段";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "當前資源段";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Current Resource Phase ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "データ";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ขั้นทรัพยฯขณะนี้";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        /// <summary>
        /// Lookup for the caption of the next resource phase, the counterpart of
        /// TEXT_CURRENT_BASE_VERSION. English returns "Next Resource Phase ", and Chinese_T returns
        /// "下一資源段".
        /// </summary>
        public static string TEXT_NEXT_BASE_VERSION          {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "下一资源段";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "下一資源段";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Next Resource Phase ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "次のデータ";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ช่วงทรัพยฯถัดไป";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        #endregion    
    
    #region Message

    #region common func

        /// <summary>
        /// Lookup for the disconnected-network notice. English returns "Disconnected! ", and
        /// Chinese_S returns "网络已断开连接！"; the getter does not check the connection itself.
        /// </summary>
        public static string NetDisconnected                 { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "网络已断开连接！";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "網路已斷開連接！";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Disconnected! ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "ネットワークが切断されました.再度接続してください.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ตัดขาดจากโครงข่าย!";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
        /// <summary>
        /// Lookup for the confirm-button caption. English returns "OK " with a trailing space,
        /// while the Korea case assigns "OK" without one. Comparing the result with a fixed literal
        /// would therefore give different answers per language.
        /// </summary>
        public static string TEXT_OK                         { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "确定";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "確定";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "OK ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "OK";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ยืนยัน";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
        /// <summary>
        /// Lookup for the cancel-button caption. Chinese_S and Chinese_T both assign "取消", and
        /// English returns "Cancel ".
        /// </summary>
        public static string TEXT_CANCEL                     { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "取消";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "取消";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Cancel ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "キャンセル";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ยกเลิก";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }            
                
                return str;
            }
        }
        
    #endregion

    /// <summary>
    /// Lookup for the prompt saying new resources are needed and asking whether to update. English
    /// returns "Need New Resources. Update Now? "; the getter returns text only and starts no
    /// update.
    /// </summary>
    public static string login_updateAssets              { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "需要新资源,是否更新资源?";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "需要新資源,是否更新資源?";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Need New Resources. Update Now? ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "新しいデータがあります.更新しますか?";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ต้องการทรัพยฯใหม่ อัพเดตทรัพยฯหรือไม่?";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
    /// <summary>
    /// Lookup for the success message that asks the user to tap OK so the game restarts. English
    /// returns "Update Is Successful. Tap OK To Restart Game! ". Compare
    /// common_ResourcePatch_Message2, which asks for a manual restart instead.
    /// </summary>
    public static string common_ResourcePatch_Message1   { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "更新成功，点击确定重启游戏！";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "更新成功，點擊確定重啟遊戲！";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Update Is Successful. Tap OK To Restart Game! ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "更新成功.ゲームを再起動してください.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "อัพเดตสำเร็จ คลิกยืนยันเริ่มเข้าเกมต่อ!";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
    /// <summary>
    /// Lookup for the success message that asks the user to tap OK to close the client and restart
    /// by hand. English returns "Update Is Successful. Tap OK To Close Game And Restart Manually!
    /// ".
    /// </summary>
    public static string common_ResourcePatch_Message2   { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "更新成功，请点击确定关闭客户端，手动重启游戏！";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "更新成功，請點擊確定關閉用戶端，手動重啟遊戲！";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Update Is Successful. Tap OK To Close Game And Restart Manually! ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "更新成功.ゲームを再起動してください.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "อัพเดตสำเร็จ กรุณาคลิกยืนยันปิดไคลเอ็นท์ เริ่มเข้าเกมต่อแมนนวล!";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
        /// <summary>
        /// Despite the name, the returned text is a retry caption. English gives "Retry ", and
        /// Chinese_S gives "重试".
        /// </summary>
        public static string login_getLSOnlineFailedMsg      { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "重试";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "重試";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Retry ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "リトライ";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ลองใหม่";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
    /// <summary>
    /// Lookup for the resource-release error text. English returns "Resource Releasing Error ", and
    /// Chinese_S returns "资源释放异常".
    /// </summary>
    public static string common_ResourcesTransition_Message2           { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "资源释放异常";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "資源釋放異常";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Resource Releasing Error ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "データ解凍エラー";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ปล่อยทรัพยฯผิดปกติ";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
    /// <summary>
    /// Lookup for the question shown when the device is not on WIFI, asking whether to continue.
    /// English returns "Not With WIFI Now. Continue? ".
    /// </summary>
    public static string login_noWifiUpdate              {
            get
            {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "您当前处于非WIFI网络情况下，是否继续游戏";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Not With WIFI Now. Continue? ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "現在Wi-Fi環境ではありません.ゲームを続けますか?";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ขณะนี้ท่านไม่ได้อยู่สภาวะWIFI ดำเนืนการเกมต่อหรือไม่";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
    /// <summary>
    /// Lookup for a tip recommending that updates be downloaded over WIFI. Each non-empty literal
    /// begins with the same bracketed tag, which stays in the returned string. Length checks or
    /// string comparisons on the result therefore include those characters.
    /// </summary>
    public static string login_updatePrompt              { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            // The bracketed prefix is plain characters inside the literal; this
                            // class neither adds nor strips it.
                            str = "[00ff00]提示：建议您在WIFI网络环境下载更新";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "[00ff00]Tips: You Are Suggested To Download Updates With WIFI ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "[00ff00]情報:Wi-Fi環境でのダウンロードをオススメします.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "[00ff00]Tip:แนะนำดาวน์โหลดอัพเดตในสภาวะWIFI";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
       
    // 请手动退出游戏
    public static string login_handQuitGame              {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "请手动退出游戏";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Please Exit From Game Manually ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "ゲームを終了してください.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "กรุณาออกเกมแมนนวล";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
    /// <summary>
    /// Lookup for the message that the client version is too low to play and must be updated.
    /// English returns the two-part literal below as one string.
    /// </summary>
    public static string app_update_comfirm              {   get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "版本过低，无法进行游戏、n请更新后再试";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Game Version Is Too Low. Cannot Enter. 、nPlease Update And Try Again. ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "バージョンが古いです.、n更新を行ってください.";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "เวอร์ชั่นต่ำ  เข้าเกมไม่ได้、nกรุณาอัพเดตอีกลองใหม่";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
    /// <summary>
    /// Lookup for the update-button caption. English returns "Update  " with two trailing spaces,
    /// and Chinese_S returns "更新".
    /// </summary>
    public static string app_update                      {  get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "更新";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Update  ";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "更新";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "อัพเดต";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }
                
                return str;
            }
        }
    /// <summary>
    /// The returned text is a composite format string with one placeholder, {0}. Callers fill it
    /// through string.Format, so string.Format(UpdateText.submit_log_comfirm, 5) under English
    /// gives "Confirm To Submit Game Log Of Recent 5 Times? ". Passing no argument throws a
    /// FormatException.
    /// </summary>
    public static string submit_log_comfirm              { get
            {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            // Every non-empty literal here keeps exactly one {0}; a new
                            // translation needs it too, or the caller's count silently drops out
                            // of the message.
                            str = "是否提交最近{0}次游戏日志？";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "是否提交最近{0}次遊戲日誌?";
                            break;
                        }
                    // The Korea and Japanese labels appear in a different order here than in the
                    // other getters. A C# switch matches by value, not position, so the order does
                    // not change the result.
                    case LanguageType.Korea:
                        {
                            str = "直近{0}回のゲームログを送信しますか?";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "최근 {0}회의 게임 로그를 제출하겠습니까?";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Confirm To Submit Game Log Of Recent {0} Times? ";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "จะส่งบันทึกเกม{0}ครั้งช่วงนี้หรือไม่?";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
    /// <summary>
    /// Lookup for the thank-you notice. English returns "Thanks For Your Time! ", and Chinese_S
    /// returns "感谢的你的参与！". As in submit_log_comfirm, the case order differs, with no effect on
    /// which literal is chosen.
    /// </summary>
    public static string system_log_submit_tips          { get {
                string str = string.Empty;

                switch (Localize.language)
                {
                    case LanguageType.Chinese_S:
                        {
                            str = "感谢的你的参与！";
                            break;
                        }
                    case LanguageType.Chinese_T:
                        {
                            str = "感謝的你的參與";
                            break;
                        }
                    case LanguageType.Korea:
                        {
                            str = "ご参加ありがとうございます!";
                            break;
                        }
                    case LanguageType.Japanese:
                        {
                            str = "참여해 주셔서 감사합니다!";
                            break;
                        }
                    case LanguageType.English:
                        {
                            str = "Thanks For Your Time! ";
                            break;
                        }
                    case LanguageType.Thailand:
                        {
                            str = "ขอบท่านที่ท่านเข้าร่วม!";
                            break;
                        }
                    case LanguageType.URDU_PAKISTAN:
                        {
                            str = "";
                            break;
                        }
                    case LanguageType.FILIPINO:
                        {
                            str = "";
                            break;
                        }
                    default:
                        break;
                }

                return str;
            }
        }
    #endregion
}
