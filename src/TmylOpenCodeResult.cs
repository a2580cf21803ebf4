/*
 * Maps a draw-history response: a content list of draw entries, each field kept as the string the
 * JSON carries.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{

    public class TmylOpenCodeHistory
    {
        public List<TmylOpenCode> content { get; set; }
    }

    public class TmylOpenCode
    {
        public string numero { get; set; }
        public string gameCode { get; set; }
        public string winNo { get; set; }
        public string winningTime { get; set; }
    }
}
