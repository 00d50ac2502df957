/*
 * Holds one mutable session record whose constructor gives every property a starting value, so the
 * lists are never null and the counters start at zero. SetData swaps in new Results and Logs lists
 * and refreshes LastUpdate, which is kept in UTC.
 */
using System;
using System.Collections.Generic;

namespace Obsalin {

public class AppSession {
    public string Code { get; set; }
    public string Name { get; set; }
    public string LastProcess { get; set; }
    public string SearchKeyword { get; set; }
    public string Category { get; set; }
    public int TargetLimit { get; set; }
    public bool IsDebug { get; set; }
    public bool IsLoadImage { get; set; }
    public int Page { get; set; }
    public int ScrollKe { get; set; }
    public bool IsProcessing { get; set; }
    public bool IsStopScroll { get; set; }
    public AppSettings Cfg { get; set; }
    public List<LeadTarget> Targets { get; set; }
    public List<Lead> Results { get; set; }
    public List<Log> Logs { get; set; }
    public List<string> ListIds { get; set; }
    public List<string> ListIdsStr { get; set; }
    public int JmlInsert { get; set; }
    public int JmlUpdate { get; set; }
    public int JmlIgnored { get; set; }
    public DateTime LastUpdate { get; set; }

    /// <summary>
    /// Only code, name and cfg come from the caller, and cfg is stored without a null check. Page
    /// and ScrollKe start at 1 rather than 0, and TargetLimit starts at 10.
    /// </summary>
    public AppSession(string code, string name, AppSettings cfg) {
        Code = code;
        Name = name;
        LastProcess = "";
        SearchKeyword = "";
        Category = "";
        TargetLimit = 10;
        IsDebug = false;
        IsLoadImage = false;
        Page = 1;
        ScrollKe = 1;
        IsProcessing = false;
        IsStopScroll = false;
        Cfg = cfg;
        Targets = new List<LeadTarget>();
        Results = new List<Lead>();
        Logs = new List<Log>();
        ListIds = new List<string>();
        ListIdsStr = new List<string>();
        JmlInsert = 0;
        JmlUpdate = 0;
        JmlIgnored = 0;
        LastUpdate = DateTime.UtcNow;
    }

    /// <summary>
    /// Keeps the given list references rather than copies, so later changes the caller makes to
    /// those lists show here. Null arguments are stored as they are.
    /// </summary>
    public void SetData(List<Lead> results, List<Log> logs) {
        Results = results;
        Logs = logs;
        LastUpdate = DateTime.UtcNow;
    }
}

}
