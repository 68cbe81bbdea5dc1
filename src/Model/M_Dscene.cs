using System;

namespace EvreTix.Model
{
    /// <summary>A scene (ZL_Dscene); DSceneDIV holds the points picked on its background.</summary>
    public class M_Dscene
    {
        public int DSceneid { get; set; }
        public string DSceneName { get; set; } = "";
        public string DSceneClass { get; set; } = "";
        public string DSceneBG { get; set; } = "";
        public string DSceneDIV { get; set; } = "";
        public DateTime DSceneAddtime { get; set; }
    }
}
