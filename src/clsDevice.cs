/*
 * Holds the last known state of one reader unit and turns that state into display values. The
 * constructor's flag fixes which of two families the unit belongs to, and that flag decides which
 * branch GetImageName takes. Callers fill in Exist, Type, Term and LastError; IsError and
 * LastResult are then derived from LastError, and GetImageName combines all of these with a mapped
 * flag to pick a key. The keys returned by GetImageName match the keys SetImageList registers, so
 * that list has to be filled before the returned names are used to look up images.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace MultiReaderSystem
{
    public class clsDevice
    {
        /// <summary>
        /// Marker for "no result received yet": IsError treats it as not an error, and LastResult
        /// shows it as "?".
        /// </summary>
        private const byte ERR_INI = 255;

        private bool _mu;
        private Dictionary<string, string> _values = new Dictionary<string, string>();

        /// <summary>
        /// Starting with the marker value means a newly created unit reports no error until a real
        /// result code is stored.
        /// </summary>
        public clsDevice(bool mu)
        {
            LastError = ERR_INI;
            _mu = mu;
        }

        public bool Exist { get; set; }

        public string Type { get; set; }

        public string Version { get; set; }

        public bool Term { get; set; }

        public byte MessagesBytes { get; set; }

        public byte MessageCount { get; set; }

        /// <summary>
        /// Every code other than 0 and 255 counts as an error here, including 0x01.
        /// </summary>
        public bool IsError { get { return (LastError != ERR_INI && LastError != 0); } }

        public byte LastError { get; set; }

        public string LastResult
        {
            get
            {
                switch (LastError)
                {
                    case 0x00: return "正常";
                    case 0x01: return "正常:メッセージ無し";
                    case 0x10: return "異常:設定パラメータ";
                    case 0x11: return "異常:メモリ書き込み";
                    case 0x12: return "異常:無応答(SU)";
                    case 0x80: return "異常:無応答(MU)";
                    case 0xff: return "?";
                    default:
                        // Any code not listed is shown as two uppercase hex digits; for example,
                        // 0x2A becomes "異常：(2A)".
                        return string.Format("異常：({0})", LastError.ToString("X2"));
                }
            }
        }
        public Dictionary<string, string> Values
        {
            get { return _values; }
            // Assigning a dictionary merges it into the stored one instead of replacing it. Keys
            // already present are overwritten, and keys missing from the new dictionary keep their
            // old values. A null value throws when the foreach starts.
            set
            {
                foreach (KeyValuePair<string, string> pair in value)
                {
                    if (_values.ContainsKey(pair.Key))
                    {
                        _values[pair.Key] = pair.Value;
                    }
                    else
                    {
                        _values.Add(pair.Key, pair.Value);
                    }
                }
            }
        }

        /// <summary>
        /// Registers one image for every key that GetImageName can return except the empty string.
        /// A key added here must be spelled exactly as it is returned there.
        /// </summary>
        public static void SetImageList(ImageList list)
        {
            list.Images.Add("MU_E", global::MultiReaderSystem.Properties.Resources.MU_E);
            list.Images.Add("MU232_e", global::MultiReaderSystem.Properties.Resources.MU232_e);
            list.Images.Add("MU232_eE", global::MultiReaderSystem.Properties.Resources.MU232_eE);
            list.Images.Add("MU232_eT", global::MultiReaderSystem.Properties.Resources.MU232_eT);
            list.Images.Add("MU232_eTE", global::MultiReaderSystem.Properties.Resources.MU232_eTE);
            list.Images.Add("SU_M", global::MultiReaderSystem.Properties.Resources.SU_M);
            list.Images.Add("SU232_e", global::MultiReaderSystem.Properties.Resources.SU232_e);
            list.Images.Add("SU232_eE", global::MultiReaderSystem.Properties.Resources.SU232_eE);
            list.Images.Add("SU232_eM", global::MultiReaderSystem.Properties.Resources.SU232_eM);
            list.Images.Add("SU232_eME", global::MultiReaderSystem.Properties.Resources.SU232_eME);
            list.Images.Add("SU232_eMT", global::MultiReaderSystem.Properties.Resources.SU232_eMT);
            list.Images.Add("SU232_eMTE", global::MultiReaderSystem.Properties.Resources.SU232_eMTE);
            list.Images.Add("SU232_eT", global::MultiReaderSystem.Properties.Resources.SU232_eT);
            list.Images.Add("SU232_eTE", global::MultiReaderSystem.Properties.Resources.SU232_eTE);
            list.Images.Add("XU_e", global::MultiReaderSystem.Properties.Resources.XU_e);
            list.Images.Add("XU_eE", global::MultiReaderSystem.Properties.Resources.XU_eE);
            list.Images.Add("XU_eM", global::MultiReaderSystem.Properties.Resources.XU_eM);
            list.Images.Add("XU_eME", global::MultiReaderSystem.Properties.Resources.XU_eME);
            list.Images.Add("XU_eMT", global::MultiReaderSystem.Properties.Resources.XU_eMT);
            list.Images.Add("XU_eMTE", global::MultiReaderSystem.Properties.Resources.XU_eMTE);
            list.Images.Add("XU_eT", global::MultiReaderSystem.Properties.Resources.XU_eT);
            list.Images.Add("XU_eTE", global::MultiReaderSystem.Properties.Resources.XU_eTE);
            list.Images.Add("SUHID_e", global::MultiReaderSystem.Properties.Resources.SUHID_e);
            list.Images.Add("SUHID_eE", global::MultiReaderSystem.Properties.Resources.SUHID_eE);
            list.Images.Add("SUHID_eM", global::MultiReaderSystem.Properties.Resources.SUHID_eM);
            list.Images.Add("SUHID_eME", global::MultiReaderSystem.Properties.Resources.SUHID_eME);
            list.Images.Add("SUHID_eMT", global::MultiReaderSystem.Properties.Resources.SUHID_eMT);
            list.Images.Add("SUHID_eMTE", global::MultiReaderSystem.Properties.Resources.SUHID_eMTE);
            list.Images.Add("SUHID_eT", global::MultiReaderSystem.Properties.Resources.SUHID_eT);
            list.Images.Add("SUHID_eTE", global::MultiReaderSystem.Properties.Resources.SUHID_eTE);
        }

        /// <summary>
        /// Checks the family flag first and Type second, then tests the flag combinations in order
        /// and returns at the first match. The suffix letters appear when these hold: e when Exist,
        /// M when maped, T when Term, and a trailing E when IsError. For example, an SU232 unit
        /// with Exist true, maped true, Term false and LastError 0x10 returns "SU232_eME". The
        /// empty string means that no image applies.
        /// </summary>
        public string GetImageName(bool maped)
        {
            // In this branch maped is never read. A unit that does not exist returns "MU_E" when
            // it has an error and "" when it does not, whatever its Type is.
            if (_mu)
            {
                switch (Type)
                {
                    case "MU232":
                        if (!Exist && !IsError) { return ""; }
                        if (!Exist && IsError) { return "MU_E"; }
                        if (Exist && !Term && !IsError) { return "MU232_e"; }
                        if (Exist && !Term && IsError) { return "MU232_eE"; }
                        if (Exist && Term && !IsError) { return "MU232_eT"; }
                        if (Exist && Term && IsError) { return "MU232_eTE"; }
                        break;
                    default:
                        if (!Exist && !IsError) { return ""; }
                        if (!Exist && IsError) { return "MU_E"; }
                        if (Exist && !Term && !IsError) { return "XU_e"; }
                        if (Exist && !Term && IsError) { return "XU_eE"; }
                        if (Exist && Term && !IsError) { return "XU_eT"; }
                        if (Exist && Term && IsError) { return "XU_eTE"; }
                        break;
                }
            }
            else
            {
                switch (Type)
                {
                    case "SU232":
                        // A unit that does not exist but is mapped always gets "SU_M", whatever
                        // its Term or error state. One that is neither existing nor mapped matches
                        // none of the checks and reaches the final return of "".
                        if (!Exist)
                        {
                            if (maped) { return "SU_M"; }
                        }
                        if (Exist && !maped && !Term && !IsError) { return "SU232_e"; }
                        if (Exist && !maped && !Term && IsError) { return "SU232_eE"; }
                        if (Exist && maped && !Term && !IsError) { return "SU232_eM"; }
                        if (Exist && maped && !Term && IsError) { return "SU232_eME"; }
                        if (Exist && maped && Term && !IsError) { return "SU232_eMT"; }
                        if (Exist && maped && Term && IsError) { return "SU232_eMTE"; }
                        if (Exist && !maped && Term && !IsError) { return "SU232_eT"; }
                        if (Exist && !maped && Term && IsError) { return "SU232_eTE"; }
                        break;
                    // Follows the same rules as the SU232 case, with the same "SU_M" result for a
                    // mapped unit that does not exist.
                    case "SUHID":
                        if (!Exist && maped) { return "SU_M"; }
                        if (Exist && !maped && !Term && !IsError) { return "SUHID_e"; }
                        if (Exist && !maped && !Term && IsError) { return "SUHID_eE"; }
                        if (Exist && maped && !Term && !IsError) { return "SUHID_eM"; }
                        if (Exist && maped && !Term && IsError) { return "SUHID_eME"; }
                        if (Exist && maped && Term && !IsError) { return "SUHID_eMT"; }
                        if (Exist && maped && Term && IsError) { return "SUHID_eMTE"; }
                        if (Exist && !maped && Term && !IsError) { return "SUHID_eT"; }
                        if (Exist && !maped && Term && IsError) { return "SUHID_eTE"; }
                        break;
                    default:
                        // Every type other than SU232 and SUHID falls through to the generic XU
                        // images.
                        if (!Exist)
                        {
                            if (maped) { return "SU_M"; }
                        }
                        if (Exist && !maped && !Term && !IsError) { return "XU_e"; }
                        if (Exist && !maped && !Term && IsError) { return "XU_eE"; }
                        if (Exist && maped && !Term && !IsError) { return "XU_eM"; }
                        if (Exist && maped && !Term && IsError) { return "XU_eME"; }
                        if (Exist && maped && Term && !IsError) { return "XU_eMT"; }
                        if (Exist && maped && Term && IsError) { return "XU_eMTE"; }
                        if (Exist && !maped && Term && !IsError) { return "XU_eT"; }
                        if (Exist && !maped && Term && IsError) { return "XU_eTE"; }
                        break;
                }
            }
            return "";
        }
    }
}
