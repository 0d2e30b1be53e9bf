/*
 * Plain data holders for the update loader. AssetInfo carries one asset's url, name, integer
 * version, crc string, a WWW request slot and a CallbackLoader. AssetConfigInfo pairs a config
 * name and file name with a loaded Unity Object and a CallbackConfig.
 */
using UnityEngine;
using AutoUpdateRes;

namespace AutoUpdateRes
{
    public class AssetInfo
    {
        public string url;
        public string assetName;
        public int version;
        public string crc;
        public WWW www;

        public CallbackLoader callbackHandler;

        public AssetInfo()
        {
            url = "";
            assetName = "";
            version = 0;
            crc = "";
            www = null;
            callbackHandler = null;
        }
        /// <summary>
        /// Like the parameterless constructor, this leaves www null; neither constructor creates a
        /// request.
        /// </summary>
        public AssetInfo(string _url, string _name, int _ver, string _crc, CallbackLoader _handler)
        {
            url = _url;
            assetName = _name;
            version = _ver;
            www = null;
            callbackHandler = _handler;
            crc = _crc;
        }
    };

    public class AssetConfigInfo
    {
        public string name;
        public Object data = null;
        public CallbackConfig callHandler = null;
        public string fileName;

        public AssetConfigInfo(string _name, Object _data, CallbackConfig _handler,string _fileName)
        {
            name = _name;
            data = _data;
            callHandler = _handler;
            fileName = _fileName;
        }
    };
}
