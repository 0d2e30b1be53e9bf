// Stand-in for the Android side of the platform plug-in (the activity's MELVARIOPlatformRequest and the
// sign-in, SMS-code, register, pay and share service behind it). Requests arrive through AndroidJavaHost
// as JSON; each answer goes back as Android's UnitySendMessage(CallbackObject, "MELVARIOPlatformCallBack", json).
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using MiniJSON;
using UnityEngine;

namespace Platform
{
    public static class AndroidPlatform
    {
        // the scene object carrying the MELVARIO script
        public static string CallbackObject = "GameFramework";

        // Payments answer unpaid. Only a test's own code sets this; nothing at start does.
        public static bool PaySucceedsForTest;

        public static void Register()
        {
            AndroidJavaHost.Register(Handle);
        }

        static object Handle(string className, string method, object[] args)
        {
            // the phone's picture picker: the picked file is a setting (unset: nothing picked)
            if (className == "NativeTools" && method == "GetPicture") return Environment.GetEnvironmentVariable("POKER_PICTURE");
            if (method != "MELVARIOPlatformRequest" || args.Length < 1) return null;
            Dictionary<string, object> req = Json.Deserialize(args[0] as string) as Dictionary<string, object>;
            if (req == null || !req.ContainsKey("uri")) return string.Empty;
            Dictionary<string, object> reply = Answer(req["uri"].ToString(), req);
            Debug.Log("platform: " + req["uri"] + " -> " + reply["uri"] + " rs=" + reply["rs"]);
            AndroidJavaHost.UnitySendMessage(CallbackObject, "MELVARIOPlatformCallBack", Json.Serialize(reply));
            return string.Empty;
        }

        static Dictionary<string, object> Answer(string uri, Dictionary<string, object> req)
        {
            Dictionary<string, object> r = new Dictionary<string, object>();
            r["uri"] = uri + "Call";
            r["rs"] = "0";
            switch (uri)
            {
                case "sLogin":
                    string uid;
                    Login(r, "login", s_Bound.TryGetValue(Value(req, "mobileNum"), out uid) ? uid : Value(req, "mobileNum"));
                    break;
                case "sVisAccount":
                    // the phone now signs in to the guest's account
                    s_Bound[Value(req, "mobileNum")] = s_LastUid;
                    break;
                case "visitorLogin":
                    string num = Value(req, "mobileNum");
                    Login(r, "vlogin", num.Length > 0 ? num : DeviceNumber());
                    break;
                case "sFacebookLogin":
                    Login(r, "facebook_login", "fb" + DeviceNumber());
                    break;
                case "getNewToken":
                    r["uri"] = "sGetNewTokenCall";
                    r["token"] = NewToken();
                    break;
                case "sGetVaildNum":
                    r["itype"] = Value(req, "itype");
                    break;
                case "sVaildNum":
                    r["itype"] = Value(req, "type");
                    break;
                case "sRregisterByMobileNums":
                    // the code shows "registered" (and leads back to the login screen) for this result
                    r["rs"] = "-40003";
                    break;
                case "sExitClubVaildNumsByOther":
                    r["uri"] = "sGetExitClubVaildNumByOtherCall";
                    r["exit_code"] = "0";
                    break;
                case "sExitClubVaildNums":
                    r["exit_code"] = "0";
                    break;
                case "sPay":
                    // -7: the buyer left the payment (the code shows nothing)
                    r["rs"] = PaySucceedsForTest ? "0" : "-7";
                    break;
            }
            return r;
        }

        // phone numbers bound to a guest account (sVisAccount), and the account signed in last
        static readonly Dictionary<string, string> s_Bound = new Dictionary<string, string>();
        static string s_LastUid;

        static void Login(Dictionary<string, object> r, string type, string uid)
        {
            s_LastUid = uid;
            r["uri"] = "sLoginCall";
            r["type"] = type;
            r["uid"] = uid;
            r["token"] = NewToken();
        }

        static string Value(Dictionary<string, object> req, string key)
        {
            object v;
            return req.TryGetValue(key, out v) && v != null ? v.ToString() : string.Empty;
        }

        static string NewToken()
        {
            return Guid.NewGuid().ToString("N");
        }

        // a guest's number, made from this machine's id
        static string DeviceNumber()
        {
            byte[] h = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
            return (BitConverter.ToUInt32(h, 0) % 1000000000u + 1000000000u).ToString();
        }
    }
}
