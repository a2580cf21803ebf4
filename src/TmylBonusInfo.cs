/*
 * Maps a nested play-menu response in four levels, from menu groups through subgroups and play
 * menus down to play infos, each level holding the next in a list. Every level repeats playId and
 * playCode, and the bottom level carries per-option bonus figures.
 */
using System.Collections.Generic;

namespace IntelligentPlanning
{

    public class TmylBonusInfo
    {
        public string prizeModeId { get; set; }
        public List<TmylPlayMenuGroups> playMenuGroups { get; set; }
    }

    public class TmylPlayMenuGroups
    {
        public string playId { get; set; }
        public string playCode { get; set; }
        public List<TmylPlaySubGroups> playSubGroups { get; set; }
    }

    public class TmylPlaySubGroups
    {
        public string playId { get; set; }
        public string playCode { get; set; }
        public List<TmylBonusInfoMenu> playMenus { get; set; }
    }

    public class TmylBonusInfoMenu
    {
        public string playId { get; set; }
        public string playCode { get; set; } //玩法标签
        /// <summary>
        /// Limits and counts arrive as strings and need parsing before any numeric use.
        /// </summary>
        public string maxBetStakes { get; set; }
        public string totalBetNum { get; set; }
        public List<TmylPlayMenuInfos> playMenuInfos { get; set; }
    }

    public class TmylPlayMenuInfos
    {
        public string playInfoId { get; set; } //投注赔率ID
        public string playInfoName { get; set; }
        public string bonus { get; set; } //系统赔率
        public string maxBonus { get; set; }
        public string standardBonus { get; set; }
    }

}
