/*
 * Bridges script code to native Android services. Most methods create an AndroidJavaClass for a
 * service class and call one of its static methods, passing config values such as the WeChat app
 * id where needed. Replies come back as strings through NativeSendMessage, which parses a numeric
 * message type and an optional argument and hands them to Notify. Notify invokes the Lua callbacks
 * registered for that type with AddListener and then clears them, so a script has to register
 * before it triggers the native action and register again for each later reply.
 */
namespace GalmeVia
{
    using Core;
    using Framework;
    using LuaInterface;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    public class NativeManager : MonoSingleton<NativeManager>
    {
        public void InitNotifyBridge()
        {
        }

        public void SetupAudio()
        {
        }


        /// <summary>
        /// A new AndroidJavaClass is created on every call; the Java class name and method name are
        /// the only link to the native side, so both must match it exactly.
        /// </summary>
        public string GetDeviceId()
        {
            AndroidJavaClass deviceService = new AndroidJavaClass("com.galmevia.xblsurvival.service.DeviceService");
            return deviceService.CallStatic<string>("getDeviceUuid");
        }

        public bool IsPad()
        {
            AndroidJavaClass deviceService = new AndroidJavaClass("com.galmevia.xblsurvival.service.DeviceService");
            return deviceService.CallStatic<bool>("isPad");
        }

        public string GetDeviceModel()
        {
            return SystemInfo.deviceModel;
        }

        public string GetOperatingSystem()
        {
            return SystemInfo.operatingSystem;
        }

        /// <summary>
        /// Returns the boolean from the native method, which is given the configured app id.
        /// </summary>
        public bool IsWeChatInstalled()
        {
            AndroidJavaClass weChatService = new AndroidJavaClass("com.galmevia.xblsurvival.service.WeChatService");
            return weChatService.CallStatic<bool>("isWeChatInstalled", Config.WeChatAppId);
        }

        public void LoginWeChat()
        {
            AndroidJavaClass weChatService = new AndroidJavaClass("com.galmevia.xblsurvival.service.WeChatService");
            weChatService.CallStatic("login", Config.WeChatAppId);
        }

        /// <summary>
        /// payInfo is passed through unchanged after the configured app id; the call returns
        /// nothing, so any outcome can only reach scripts later, for example through
        /// NativeSendMessage.
        /// </summary>
        public void PayWeChat(string payInfo)
        {
            AndroidJavaClass weChatService = new AndroidJavaClass("com.galmevia.xblsurvival.service.WeChatService");
            weChatService.CallStatic("pay", Config.WeChatAppId, payInfo);
        }

        /// <summary>
        /// Both photo entry points go to the private TakePhoto overload and differ only in the
        /// TakePhotoType string they pass.
        /// </summary>
        public void SelectPhoto()
        {
            TakePhoto(TakePhotoType.SelectFromPhone);
        }

        public void TakePhoto()
        {
            TakePhoto(TakePhotoType.TakePhoto);
        }

        public void InitIOSPayObserver()
        {
        }

        public void PayIOS(string productId, string orderType)
        {
        }

        public void DoIOSPayRestore()
        {
        }

        public bool GetIAPVerifyStatus()
        {
            return false;
        }

        public string GetIAPVerifyVerID()
        {
            return string.Empty;
        }

        public string GetIAPVerifyReceipt()
        {
            return string.Empty;
        }

        public void SetIAPVerifyStatus(bool status)
        {
        }

        public void ShowCommonWebView(string url, string title)
        {
            AndroidJavaClass webViewService = new AndroidJavaClass("com.galmevia.xblsurvival.service.WebViewService");
            webViewService.CallStatic("showWebView", url, title);
        }

        public void ShowPayView(string url, string query)
        {
            AndroidJavaClass payService = new AndroidJavaClass("com.galmevia.xblsurvival.service.PayService");
            payService.CallStatic("showPayView", url, query);
        }

        public void ShowAppReview()
        {
        }

        public void SetClipboard(string content)
        {
            AndroidJavaClass deviceService = new AndroidJavaClass("com.galmevia.xblsurvival.service.DeviceService");
            deviceService.CallStatic("setClipboard", content);
        }

        public string GetClipboard()
        {
            AndroidJavaClass deviceService = new AndroidJavaClass("com.galmevia.xblsurvival.service.DeviceService");
            return deviceService.CallStatic<string>("getClipboard");
        }

        /// <summary>
        /// scene and shareType are passed as given, with the configured app id in front of them.
        /// </summary>
        public void Share(int scene, int shareType, string shareContent)
        {
            AndroidJavaClass weChatService = new AndroidJavaClass("com.galmevia.xblsurvival.service.WeChatService");
            weChatService.CallStatic("share", Config.WeChatAppId, scene, shareType, shareContent);
        }

        /// <summary>
        /// Unlike Share, this method takes the app id from the caller instead of from Config.
        /// </summary>
        public void SubscribeMessage(string weChatAppId, int scene, string templateId, string reserved)
        {
            AndroidJavaClass weChatService = new AndroidJavaClass("com.galmevia.xblsurvival.service.WeChatService");
            weChatService.CallStatic("subscribeMessage", weChatAppId, scene, templateId, reserved);
        }

        public void LaunchApp(string packageName)
        {
            AndroidJavaClass deviceService = new AndroidJavaClass("com.galmevia.xblsurvival.service.DeviceService");
            deviceService.CallStatic("launchApp", packageName);
        }

        public void ShowQrcodeLoginView(string weChatAppId, string url, string query, string title)
        {
            AndroidJavaClass weChatService = new AndroidJavaClass("com.galmevia.xblsurvival.service.WeChatService");
            weChatService.CallStatic("qrcodeLogin", weChatAppId, url, query, title);
        }

        public bool OpenAppInAppStore(string packageName, bool isFromAd)
        {
            AndroidJavaClass appStoreService = new AndroidJavaClass("com.galmevia.xblsurvival.service.AppStoreService");
            return appStoreService.CallStatic<bool>("openAppInAppStore", packageName, isFromAd);
        }

        public bool IsAppInstalled(string packageName)
        {
            AndroidJavaClass appStoreService = new AndroidJavaClass("com.galmevia.xblsurvival.service.AppStoreService");
            return appStoreService.CallStatic<bool>("isAppInstalled", packageName);
        }

        /// <summary>
        /// Creates the listener set for a type on first use, so that a later Notify for that type
        /// finds it.
        /// </summary>
        public void AddListener(NativeMessageType type, LuaFunction callback, LuaTable callObject)
        {
            EventActionT1<string> listeners;

            if (!_mapType2listener.TryGetValue(type, out listeners))
            {
                listeners = new EventActionT1<string>();
                _mapType2listener.Add(type, listeners);
            }

            listeners.AddListener(callback, callObject);
        }

        /// <summary>
        /// Does nothing when no set exists for the type.
        /// </summary>
        public void RemoveListener(NativeMessageType type, LuaFunction callback, LuaTable callObject)
        {
            EventActionT1<string> listeners = null;
            
            if (_mapType2listener.TryGetValue(type, out listeners))
            {
                listeners.RemoveListener(callback, callObject);
            }
        }

        /// <summary>
        /// Drops the whole set for the type; a later AddListener for that type starts a new one.
        /// </summary>
        public void RemoveAllListener(NativeMessageType type)
        {
            _mapType2listener.Remove(type);
        }

        /// <summary>
        /// Expects "type$argument", where type is the integer value of a NativeMessageType. For
        /// "3$ok", listeners of type 3 receive "ok". For "3", they receive null. For "3$a$b", only
        /// "a" is passed, because tokens after the second are ignored. A non-numeric type makes
        /// Convert.ToInt32 throw FormatException.
        /// </summary>
        public void NativeSendMessage(string message)
        {
            Debug.Log("NativeSendMessage: " + message);
            String[] tokens = message.Split('$');

            if (tokens.Length > 0)
            {
                NativeMessageType messageType = (NativeMessageType)Convert.ToInt32(tokens[0]);

                if (tokens.Length > 1)
                {
                    Notify(messageType, tokens[1]);
                }
                else
                {
                    Notify(messageType);
                }
            }
        }

        private void TakePhoto(string type)
        {
            AndroidJavaClass photoService = new AndroidJavaClass("com.galmevia.xblsurvival.service.PhotoService");
            photoService.CallStatic("takePhoto", type);
        }

        /// <summary>
        /// Invokes the set and then clears it while keeping its dictionary entry, so each
        /// registration fires at most once; a message whose type has no set is dropped.
        /// </summary>
        private void Notify(NativeMessageType messageType, string args = null)
        {
            EventActionT1<string> listeners;
            if (_mapType2listener.TryGetValue(messageType, out listeners))
            {
                listeners.Invoke(args);
                listeners.RemoveAllListener();
            }
        }

        /// <summary>
        /// Maps each message type to its listener set; AddListener fills it, Notify empties a set,
        /// and RemoveAllListener deletes an entry.
        /// </summary>
        private Dictionary<NativeMessageType, EventActionT1<string>> _mapType2listener = new Dictionary<NativeMessageType, EventActionT1<string>>();
    }
}
