/*
 * Adapts the planning app to one betting site's JSON web API. The URL builders join GetLine() with
 * fixed paths. InputWeb fetches a captcha, has the user type it, posts the login, and stores the
 * returned token and an expiry time that DoRefreshToken checks before touching the session.
 * GetSite loads the rebate value into Bonus and Prize, and GetAccountsMem writes the balance into
 * Scheme.CurrentAccount. BetsMain walks the plan's bet dictionary and posts one order per entry,
 * each with a tilde-separated slip that GenBettingSlipString builds from GetNumberList1,
 * GetPlayMethodID, GetDig and Bonus, so login and GetSite are expected to have run before betting.
 */
using System.Collections.Generic;
using System.Linq;
using System;

namespace IntelligentPlanning
{
    public class TMYL : PTBase
    {
        /// <summary>
        /// Moment after which DoRefreshToken touches the session again, set 230 minutes ahead at
        /// login and after each touch; before login it holds default(DateTime), so a refresh call
        /// then never returns early.
        /// </summary>
        public DateTime ExpireTime
        {
            get;
            set;
        }
        

        //登陆链接
        public override string GetLoginLine()
        {
            return GetLine() + "/wps/session/login/unsecure";
        }
        //起始链接
        public override string GetIndexLine()
        {
            return GetLine();
        }
        //获取开奖结果
        public override string GetIndexCode(ConfigurationStatus.LotteryType pType)
        {
            // Asks for the first page of 30 draw results for the site's game ID; the ID comes from
            // GetBetsLotteryID, and string.Format turns a null ID into an empty path segment.
            return string.Format("{0}/lotto/lgw/draw/{1}?page=0&size=30", GetLine(), GetBetsLotteryID(pType));
        }
        //获取余额链接
        public override string GetAccountsMemLine(ConfigurationStatus.LotteryType pType)
        {
            // The same balance URL serves every lottery type; pType is not used.
            return GetLine() + "/wps/v2/wallets/balance";
        }
        //投注链接
        public override string GetBetsLine(ConfigurationStatus.LotteryType pType)
        {
            return string.Format("{0}/lotto/lgw/orders/betting", GetLine());
        }
        //起始链接
        public override string GetLotteryLine(ConfigurationStatus.LotteryType pType, bool pAll = false)
        {
            // Play-menu URL for the mapped game ID of pType, built the same way as the draw-result
            // URL.
            return string.Format("{0}/lotto/lgw/games/{1}/play_menu/1", GetLine(), GetBetsLotteryID(pType));
        }
        //检查返回值是否为正确的返回
        public override bool CheckReturn(string pResponseText, bool pIsChange)
        {
            // Success is a plain substring match on the raw JSON, so it only holds when the site
            // writes that key and value with no spacing between them; pIsChange is not consulted.
            return pResponseText.Contains("\"bettingStatus\":\"SUCCESS\"");
        }
        //重新修改返回
        public override string GetReturn(string pResponseText)
        {
            return pResponseText;
        }
        public override string GetBetsResult(string pResponseText)
        {
            // Text that already holds the success wording is passed through unchanged, so feeding
            // this method its own result returns that result again.
            if (pResponseText.Contains("投注成功"))
            {
                return pResponseText;
            }

            // Starts as failure; a success match overrides it, and the lock-time message is
            // checked last, so it wins whenever it appears.
            string result = "投注失败";
            if (CheckReturn(pResponseText, false))
            {
                result = "投注成功";
            }
            if (pResponseText.Contains("System does not allow betting in lock time"))
            {
                result = "当前期号无法投注";
            }
            return result;
        }

        //获取赔率
        public override void GetSite(ConfigurationStatus.LotteryType pType, string playName = "")
        {
            // Fetches the customer rebate settings, whose value list holds one entry per series
            // type.
            string url = GetLine() + "/wps/relay/MCS2_lottoCustomersSeries?merchantCode=timiyl";
            string strHtml = "";
            // The response is deserialized without first checking its success flag.
            HttpHelper.GetResponse1(ref strHtml, url, "GET", string.Empty, GetLine(), 10000, "UTF-8", true, "", false);

            TmylGameInfo jsonObject = Newtonsoft.Json.JsonConvert.DeserializeObject<TmylGameInfo>(strHtml);

            // Series key chosen by the configured lottery group: PK10_1 for PK10 and 11X5, K3_1
            // for 3D, and SSC_1 for any other group.
            string groupId = "SSC_1";
            if (Scheme.CurrentConfiguration.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                groupId = "PK10_1";
            }
            else if (Scheme.CurrentConfiguration.Lottery.Group == ConfigurationStatus.LotteryGroup.GP3D)
            {
                groupId = "K3_1";
            }
            else if (Scheme.CurrentConfiguration.Lottery.Group == ConfigurationStatus.LotteryGroup.GP11X5)
            {
                groupId = "PK10_1";
            }
            // FirstOrDefault gives null when no entry has this type, and reading rebateValue then
            // throws; nothing in this method catches it, so the exception reaches the caller.
            this.Bonus = jsonObject.value.FirstOrDefault(t => t.type.Equals(groupId)).rebateValue;
            // Prize gets the same rebate string as Bonus; only Bonus is written into the slip's
            // point field by GenBettingSlipString.
            this.Prize = jsonObject.value.FirstOrDefault(t => t.type.Equals(groupId)).rebateValue;
            return;
        }

        public override void GetAccountsMem(ConfigurationStatus.LotteryType pType, ConfigurationStatus.SCAccountData pInfo)
        {
            // Any failure, whether network, JSON or a missing value, is swallowed, and BankBalance
            // keeps its previous value.
            try
            {
                string url = GetAccountsMemLine(pType);
                string refer = GetIndexLine();
                string strHtml = "";
                HttpHelper.GetResponse1(ref strHtml, url, "GET", string.Empty, refer, 10000, "UTF-8", true, "", false);
                TmylBalance jsonObject = Newtonsoft.Json.JsonConvert.DeserializeObject<TmylBalance>(strHtml);
                // sumBalance arrives as decimal and is converted to double for BankBalance.
                Scheme.CurrentAccount.BankBalance = Convert.ToDouble(jsonObject.value.sumBalance);
            }
            catch
            {

            }
        }

        //登陆投注平台
        public override bool WebLoginMain(string pID, string pW, ref string pHint)
        {
            // Forwards to InputWeb, which also fills pHint with any error text.
            if (!InputWeb(pID, pW, ref pHint))
            {
                return false;
            }
            return true;
        }
        //重新授权
        private bool InputWeb(string pID, string pW, ref string pHint)
        {
            // Stays false unless the login response carries the success flag, so every failure
            // path, including exceptions, returns false.
            bool result = false;
            string strHtml = "";
            try
            {
                string captchaUrl = GetLine() + "/wps/captcha";
                // The captcha is requested first so that its value can be put in front of the user
                // before the login is posted.
                HttpHelper.GetResponse1(ref strHtml, captchaUrl, "GET", string.Empty, GetLine(), 10000, "UTF-8", true, "", false);
                HttpHelper.ConvertCookie(captchaUrl, GetLine());
                CaptchaResult captchaObject = Newtonsoft.Json.JsonConvert.DeserializeObject<CaptchaResult>(strHtml);

                // Passes a prompt and captchaObject.value to CommFunc.GetCode and uses what it
                // returns as the code for the login body.
                string verifyCode = CommFunc.GetCode("请输入验证码", "", "", false, captchaObject.value);

                // Json.NET serializes this anonymous object with its property names as the JSON
                // keys of the login body.
                var postData = new
                {
                    password = pW,
                    username = pID,
                    verifyCode = verifyCode
                };

                string url = GetLoginLine();
                string param = Newtonsoft.Json.JsonConvert.SerializeObject(postData);
                HttpHelper.GetResponse1(ref strHtml, url, "POST", param, url, 10000, "UTF-8", true,"",false);
                // The assignment inside the condition stores the login outcome in result, so both
                // branches and the final return see it.
                if (!(result = strHtml.Contains("\"success\":true")))
                {
                    // Takes the errorCode value without its quotes; one known code is replaced
                    // with a readable message, and any other is shown as extracted.
                    pHint = CommFunc.SubStringByTowString(strHtml, "\"errorCode\":\"", "\"", 0);
                    if (pHint == "not.exists.user")
                        pHint = "账号或者密码错误";
                }
                else
                {
                    // Stores the header name and token in HttpHelper's static members, where later
                    // requests can read them.
                    HttpHelper.BetsTokenKey = "Authorization";
                    // The token is the text between the token key's opening quote and the next
                    // quote.
                    HttpHelper.BetsTokenValue = CommFunc.SubStringByTowString(strHtml, "\"token\":\"", "\"", 0);


                    // Opens the 230-minute window that DoRefreshToken waits out.
                    ExpireTime = DateTime.Now.AddMinutes(230);
                }
            }
            catch (Exception ex)
            {
                // pHint may still be empty here, because the exception can come before any hint is
                // set; the generic text then replaces it.
                WebLog.WebLogAgent.Error(pHint);
                WebLog.WebLogAgent.Error(ex.ToString());
                pHint = "系统异常(exception)";
            }
            return result;
        }


        public override void DoRefreshToken()
        {
            // Does nothing until the window set at login or by the last touch has passed.
            if (DateTime.Now < ExpireTime)
            {
                return;
            }
            try
            {
                // If this request throws, ExpireTime stays in the past, so the next call tries
                // again at once.
                string touchUrl = GetLine() + "/wps/session/touch";
                string strHtml = string.Empty;
                HttpHelper.GetResponse1(ref strHtml, touchUrl, "GET", string.Empty, GetIndexLine(), 10000, "UTF-8", true, "", false);
                // The window is renewed once the call returns without throwing; the response body
                // is not inspected.
                ExpireTime = DateTime.Now.AddMinutes(230);
            }
            catch (Exception)
            {
            }
        }

        //投注
        public override bool BetsMain(ConfigurationStatus.SCPlan plan, ref string pHint)
        {
            // Holds the outcome of the last entry processed; a refused entry's hint is also kept in
            // refusedHint, so that the bets fail with it whatever the later entries give.
            bool result = false;
            string refusedHint = null;
            try
            {
                string url = GetBetsLine(plan.Type);
                // The outer key is the row ID used for the money and multiplier lookups; each
                // inner key names one bet entry whose list holds its numbers.
                Dictionary<string, Dictionary<string, List<string>>> bettingSlipList = plan.BetsDictionary;

                foreach (string rowId in bettingSlipList.Keys)
                {

                    Dictionary<string, List<string>> betsList = bettingSlipList[rowId];
                    foreach (string betskey in betsList.Keys)
                    {
                        // Skipped entries count as successful and send no request.
                        if (plan.IsBetsSkipped(betskey, true))
                        {
                            result = true;
                            pHint = "投注成功";
                        }
                        else
                        {
                            // Each entry that is not skipped becomes its own order carrying a
                            // single slip.
                            string bettingSlip = GenBettingSlipString(plan, betsList[betskey], rowId);
                            // totalAmount is the row's unit amount from AutoMoney times the bet
                            // count from GetBetsCodeCount; for example 2 per bet and 5 counted
                            // bets give 10.
                            var postData = new
                            {
                                gameId = GetBetsLotteryID(plan.Type),
                                termCode = plan.CurrentExpect,
                                isTracking = false,
                                winningStopFlag = false,
                                totalAmount = plan.AutoMoney(rowId, true) * CommFunc.GetBetsCodeCount(plan.GetPTNumberList(betsList[betskey]), plan.Play, plan.RXWZ),
                                hasParent = false,
                                clientId = "AIR",
                                totalNum = 1,
                                isFrom = false,
                                model = 1,
                                bettingContent = bettingSlip
                            };
                            string strHtml = string.Empty;
                            // Uses the configured bet timeout instead of the fixed 10000 used by
                            // the other requests.
                            HttpHelper.GetResponse1(ref strHtml, url, "POST", Newtonsoft.Json.JsonConvert.SerializeObject(postData), GetLine(), Scheme.BetsTimeOut, "UTF-8", true, "",true);
                            result = CheckReturn(strHtml, true);
                            if (result)
                            {
                                pHint = "第" + plan.CurrentExpect + "期投注成功";
                            }
                            else
                            {
                                // On failure the site's message text becomes the hint, and a later
                                // refused entry can overwrite it.
                                pHint = CommFunc.SubStringByTowString(strHtml, "\"message\":\"", "\"", 0);
                                refusedHint = pHint;
                            }
                        }
                    }
                }
                if (refusedHint != null)
                {
                    pHint = refusedHint;
                    return false;
                }
                return result;
            }
            catch (Exception ex)
            {
                // An exception ends the loop early, so the entries not yet posted are not placed
                // and the bets fail.
                WebLog.WebLogAgent.Error(ex.ToString());
                pHint = "系统异常(exception)";
                return false;
            }
        }

        /// <summary>
        /// Builds the eight tilde-separated slip fields: numbers, play area, method ID, unit,
        /// point, multiplier, digit index and a final 1; for example 前三直选复式 in yuan with numbers 1,
        /// 2, 3 and multiplier 2 gives 1_2_3~1~40~1~{Bonus}~2~2~1.
        /// </summary>
        private string GenBettingSlipString(ConfigurationStatus.SCPlan plan, List<string> list, string key)
        {
            int unitType = 1; //1元,2角,3分,4厘
            
            // Any unit other than Jiao, Fen or Li, including yuan, keeps 1.
            if (plan.UnitType==ConfigurationStatus.SCUnitType.Jiao)
            unitType = 2; 
            else if(plan.UnitType == ConfigurationStatus.SCUnitType.Fen)
            unitType = 3; 
            else if(plan.UnitType == ConfigurationStatus.SCUnitType.Li)
             unitType = 4;

            string playAreaID = "1";

            // Single-entry and mixed-group plays go in area 2; every other play goes in area 1.
            if (plan.Play.Contains("组选单式") || plan.Play.Contains("混合组选") || plan.Play.Contains("直选单式")) playAreaID = "2";

            // The entry's numbers come from GetPTNumberList and are formatted by GetNumberList1
            // for the current lottery group.
            string str = GetNumberList1(plan.GetPTNumberList(list), plan.Play, plan.RXWZ) + "~";  //bettingSlip-投注串
            str = str + playAreaID + "~";                       //playAreaID-投注区域
            str = str + GetPlayMethodID(plan.Type, plan.Play) + "~";
            str += string.Format("{0}~", unitType);  //unitType-投注单位，1 元 ，2 角，3 分 ， 4 厘 ，
            // Bonus holds the rebate string that GetSite loaded.
            str = str + Bonus + "~";  //point-赔率
            str += string.Format("{0}~", plan.AutoTimes(key, true));  //multi-倍数
            // GetDig returns an empty string for plays it does not map, which leaves this field
            // empty between its tildes.
            str = str + GetDig(plan.Play) + "~";
            str += "1";
            return str;
        }

        /// <summary>
        /// Gives the index of the lowest digit a play covers, counting 个位 as 0 up to 万位 as 4: 前二
        /// ends at 千 (3), 前三 at 百 (2), 前四 and 中三 at 十 (1); branches are tried in order, and
        /// unlisted plays such as 后三 get an empty string.
        /// </summary>
        private string GetDig(string playName)
        {
            string dingId = "";

            if (playName.Contains("定位胆万位"))
            {
                dingId = "4";
            }
            else if (playName.Contains("定位胆千位"))
            {
                dingId = "3";
            }
            else if (playName.Contains("定位胆百位"))
            {
                dingId = "2";
            }
            else if (playName.Contains("定位胆十位"))
            {
                dingId = "1";
            }
            else if (playName.Contains("定位胆个位"))
            {
                dingId = "0";
            }
            else if ((playName.Contains("前二") && playName.Contains("直选复式")) || playName.Contains("前二")&&playName.Contains("直选单式"))
            {
                dingId = "3";
            }
            else if ((playName.Contains("前三") && playName.Contains("混合组选")) || (playName.Contains("前二") && playName.Contains("直选单式")) || (playName.Contains("前三") && playName.Contains("直选复式")) || (playName.Contains("前三")&&playName.Contains("直选单式")))
            {
                dingId = "2";
            }
            else if ((playName.Contains("前四") && playName.Contains("直选复式")) || (playName.Contains("前四") && playName.Contains("直选单式"))  || (playName.Contains("中三") && playName.Contains("直选单式")) || (playName.Contains("中三") && playName.Contains("直选复式")) || (playName.Contains("中三") && playName.Contains("混合组选")))
            {
                dingId = "1";
            }
            return dingId;
        }

        //获取字符串每位置，定义投注串
        public override string GetNumberList1(List<string> pNumberList, string playName, List<int> pRXWZ = null)
        {
            // Turns the text options of the special plays into the site's numeric codes; items
            // that are not in the map pass through unchanged, so ["龙","7"] becomes ["1","7"].
            Dictionary<string, string> textMap = new Dictionary<string, string> {
                {"豹子","1"},
                {"顺子","2"},
                {"对子","3"},
                {"杂六","4"},
                {"半顺","5"},
                {"虎","0"},
                {"龙","1"},
                {"和","2"}
            };

            pNumberList = pNumberList.Select(t =>
            {
                string value;
                if (!textMap.TryGetValue(t, out value))
                {
                    return t;
                }
                return value;
            }).ToList();

            string result = "";
            // Only the SSC and PK10 groups are formatted; any other group gets an empty string.
            if (Scheme.CurrentConfiguration.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                if (playName.Contains("任") && playName.Contains("直选单式"))
                {
                    string prefixStr = "{0}_{1}_{2}_{3}_{4}";
                    int j = 0;
                    for (int i = 0; i < 5; i++)
                    {
                        if (pRXWZ.Contains(i))
                        {
                            prefixStr = prefixStr.Replace("{" + i + "}", "{" + j + "}");
                            j++;
                        }
                        else
                        {
                            prefixStr = prefixStr.Replace("{" + i + "}", "#");
                        }
                    }
                    bool hasPrevious = false;
                    pNumberList.ForEach(t =>
                    {
                        string[] list = t.Select(a => a.ToString()).ToArray();
                        string temp = prefixStr;
                        for (int i = 0; i < list.Length; i++)
                        {
                            temp = temp.Replace("{" + i + "}", list[i]);
                        }
                        if (hasPrevious)
                        {
                            result = result + "," + temp;
                        }
                        else
                        {
                            result = temp;
                        }


                        hasPrevious = true;
                    });
                }
                else if ((playName.Contains("定位胆") && !playName.Contains("定位胆定位胆")) || playName.Contains("组选复式") || playName.Contains("组三复式") || playName.Contains("组六复式"))
                {
                    // Positional and group multi-pick plays send their numbers with no separator,
                    // so ["1","3","5"] becomes "135".
                    result = string.Join("", pNumberList.ToArray());
                }
                else if (playName.Contains("直选复式"))
                {
                    // Direct multi-pick sends one item per position joined by underscores, so
                    // ["12","3","45"] becomes "12_3_45".
                    result = string.Join("_", pNumberList.ToArray());
                }
                else if(playName.Contains("混合组选")||playName.Contains("直选单式"))
                {
                    // Each entered number is split into digits joined by underscores, and the
                    // numbers are joined by commas, so ["123","456"] becomes "1_2_3,4_5_6".
                    List<string> newNumber = new List<string>();
                    pNumberList.ForEach(x => {
                        newNumber.Add(string.Join("_", x.ToCharArray().Select(a => a.ToString()).ToArray()));
                    });
                    result = string.Join(",", newNumber.ToArray());
                }
                else if (playName.Contains("不定位") || playName.Contains("组选24") || playName.Contains("组选120"))
                {
                    // 不定位 and the 组选24 and 组选120 plays are concatenated like the multi-pick plays.
                    result = string.Join(string.Empty, pNumberList.ToArray());
                }
                else
                {
                    // Any other SSC play, such as the mapped dragon-tiger options, is
                    // comma-joined.
                    result = string.Join(",", pNumberList.ToArray());
                }
                // Any-position plays other than the direct ones get the 1-based position string
                // and "@" in front, so positions {0,2,4} with result "12" give "135@12".
                if (playName.Contains("任") && !playName.Contains("直选单式") && !playName.Contains("直选复式"))
                {
                    result = GetRXWZString(pRXWZ) + "@" + result;
                }
            }
            else if (Scheme.CurrentConfiguration.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // Plays matched by IsPlay_DWDS or IsPlay_BDW are converted with a comma separator;
                // IsPlay_GYH plays also have their asterisks removed.
                if (CommFunc.IsPlay_DWDS(playName))
                {
                    result = CommFunc.ConvArr2Str(pNumberList, ",");
                }
                else if (CommFunc.IsPlay_GYH(playName))
                {
                    result = CommFunc.ConvArr2Str(pNumberList, ",");
                    result = result.Replace("*", "");
                }
                else if (CommFunc.IsPlay_BDW(playName))
                {
                    result = CommFunc.ConvArr2Str(pNumberList, ",");
                }
                else
                {
                    // Rank index of the numbers: 0 for 冠军, 1 for 亚军, otherwise the 1-based index
                    // from GetPK10QiuIndex minus one; -1 would match no slot.
                    int rankIndex = -1;
                    if (playName.Contains("冠军"))
                    {
                        rankIndex = 0;
                    }
                    else if (playName.Contains("亚军"))
                    {
                        rankIndex = 1;
                    }
                    else
                    {
                        rankIndex = CommFunc.GetPK10QiuIndex(playName) - 1;
                    }
                    List<string> slots = new List<string>();
                    // One slot for 猜冠军猜冠军 and ten otherwise; only the slot at the rank index
                    // carries the space-separated numbers, and the asterisk placeholders in the
                    // other slots are stripped after conversion.
                    int slotCount = playName == "猜冠军猜冠军" ? 1 : 10;
                    for (int i = 0; i < slotCount; i++)
                    {
                        string number = "*";
                        if (i == rankIndex)
                        {
                            number = CommFunc.ConvArr2Str(pNumberList, " ");
                        }
                        slots.Add(number);
                    }
                    result = CommFunc.ConvArr2Str(slots, ",");
                    result = result.Replace("*", "");
                }



            }
            return result;
        }

        /// <summary>
        /// Turns 0-based positions into a string of 1-based digits, so {0,2,4} becomes "135"; null
        /// gives an empty string.
        /// </summary>
        public override string GetRXWZString(List<int> pRXWZ)
        {
            string str = "";
            if (pRXWZ != null)
            {
                List<int> oneBasedPositions = new List<int>();
                for (int i = 0; i < pRXWZ.Count; i++)
                {
                    oneBasedPositions.Add(pRXWZ[i] + 1);
                }
                str = string.Join(string.Empty, oneBasedPositions.Select(t => t.ToString()).ToArray());
            }

            return str;
        }

        //获取方法ID
        public override string GetPlayMethodID(ConfigurationStatus.LotteryType pType, string playName)
        {
            // Looks up the site's play ID, first by exact SSC name, then by substring for 定位胆 and
            // by exact name inside the 龙虎 and 不定位 families; unmatched names and other groups
            // return an empty string.
            string playID = "";
            if (Scheme.CurrentConfiguration.Lottery.Group == ConfigurationStatus.LotteryGroup.GPSSC)
            {
                switch (playName)
                {
                    case "前三直选单式": playID = "87"; break;
                    case "前三直选复式": playID = "40"; break;
                    case "前三组三复式": playID = "42"; break;
                    case "前三组六复式": playID = "43"; break;
                    case "前三混合组选": playID = "44"; break;
                    case "后三直选单式": playID = "91"; break;
                    case "后三直选复式": playID = "21"; break;
                    case "后三组三复式": playID = "23"; break;
                    case "后三组六复式": playID = "24"; break;
                    case "后三混合组选": playID = "25"; break;
                    case "中三直选单式": playID = "89"; break;
                    case "中三直选复式": playID = "50"; break;
                    case "中三组三复式": playID = "52"; break;
                    case "中三组六复式": playID = "53"; break;
                    case "中三混合组选": playID = "54"; break;
                    case "前二直选单式": playID = "93"; break;
                    case "前二直选复式": playID = "34"; break;
                    case "后二直选单式": playID = "95"; break;
                    case "后二直选复式": playID = "15"; break;
                    case "前四组选24": playID = "1607"; break;
                    case "前四组选12": playID = "1608"; break;
                    case "前四组选6": playID = "1609"; break;
                    case "前四组选4": playID = "1610"; break;
                    case "后四直选单式": playID = "85"; break;
                    case "后四直选复式": playID = "29"; break;
                    case "后四组选24": playID = "1611"; break;
                    case "后四组选12": playID = "1612"; break;
                    case "后四组选6": playID = "1613"; break;
                    case "后四组选4": playID = "1614"; break;
                    case "五星直选单式": playID = "80"; break;
                    case "五星直选复式": playID = "31"; break;
                    case "五星组选120": playID = "1601"; break;
                    case "任三直选单式": playID = "98"; break;
                    case "任三直选复式": playID = "60"; break;
                    case "任三组三复式": playID = "179"; break;
                    case "任三组六复式": playID = "180"; break;
                    case "任三混合组选": playID = "181"; break;
                    case "任二直选单式":playID = "97"; break;
                    case "任二直选复式":playID = "59"; break;
                    case "任二组选单式":playID = "184"; break;
                    case "任二组选复式":playID = "183"; break;
                    case "任二组选和值": playID = "182"; break;
                    case "任三组选和值": playID = "178"; break;
                    case "前四直选单式": playID = "83"; break;
                    case "前四直选复式": playID = "48"; break;
                    case "前三组选包胆": playID = "2075"; break;
                    case "中三组选包胆": playID = "2076"; break;
                    case "后三组选包胆": playID = "2077"; break;
                    case "前二组选包胆": playID = "2073"; break;
                    case "后二组选包胆": playID = "2074"; break;
                    default:
                        // Every 定位胆 variant shares one ID; its position goes into the slip's digit
                        // field through GetDig.
                        if (playName.Contains("定位胆"))
                        {
                            playID = "14";
                        }
                        else if (playName.Contains("龙虎"))
                        {
                            switch (playName)
                            {
                                case "龙虎万千": playID = "1738"; break;
                                case "龙虎万百": playID = "1739"; break;
                                case "龙虎万十": playID = "1740"; break;
                                case "龙虎万个": playID = "1741"; break;
                                case "龙虎千百": playID = "1742"; break;
                                case "龙虎千十": playID = "1743"; break;
                                case "龙虎千个": playID = "1744"; break;
                                case "龙虎百十": playID = "1745"; break;
                                case "龙虎百个": playID = "1746"; break;
                                case "龙虎十个": playID = "1747"; break;
                                case "新龙虎万千": playID = "2665"; break;
                                case "新龙虎万百": playID = "2666"; break;
                                case "新龙虎万十": playID = "2667"; break;
                                case "新龙虎万个": playID = "2668"; break;
                                case "新龙虎千百": playID = "2669"; break;
                                case "新龙虎千十": playID = "2670"; break;
                                case "新龙虎千个": playID = "2671"; break;
                                case "新龙虎百十": playID = "2672"; break;
                                case "新龙虎百个": playID = "2673"; break;
                                case "新龙虎十个": playID = "2674"; break;
                            }

                        }
                        else if (playName.Contains("不定位"))
                        {
                            switch (playName)
                            {
                                case "不定位后三二码": playID = "2089"; break;
                                case "不定位前三二码": playID = "2087"; break;
                                case "不定位中三二码": playID = "2088"; break;
                                case "不定位后四一码": playID = "2085"; break;
                                case "不定位后四二码": playID = "2086"; break;
                                case "不定位前四一码": playID = "2083"; break;
                                case "不定位前四二码": playID = "2084"; break;
                            }
                        }
                        break;
                }
            }
            else if (Scheme.CurrentConfiguration.Lottery.Group == ConfigurationStatus.LotteryGroup.GPPK10)
            {
                // PK10 IDs match exact play names only.
                switch (playName)
                {
                    case "猜前三单式": playID = "1459"; break;
                    case "猜前三复式": playID = "1450"; break;
                    case "猜前三和值": playID = "1465"; break;
                    case "猜前二单式": playID = "1458"; break;
                    case "猜前二复式": playID = "1449"; break;
                    case "猜前二和值": playID = "1464"; break;
                    case "猜前四单式": playID = "1460"; break;
                    case "猜前四复式": playID = "1451"; break;
                    case "猜前五单式": playID = "1461"; break;
                    case "猜前五复式": playID = "1452"; break;
                    case "猜冠军猜冠军": playID = "1448"; break;
                }
            }
            return playID;
        }

        //平台投注数组序号对应彩种
        public override string GetBetsLotteryID(ConfigurationStatus.LotteryType pType)
        {
            // TryGetValue leaves ret null when the enum name has no mapping, and callers receive
            // that null.
            string ret;
            Scheme.CurrentAccount.Configuration.LotteryPlatformMapping.TryGetValue(pType.ToString(), out ret);
            return ret;

        }
    }
}
