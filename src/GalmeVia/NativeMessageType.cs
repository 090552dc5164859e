/*
 * Native message codes with fixed values in groups: 1–2, 20–22 and 30–33.
 */
namespace GalmeVia
{
    public enum NativeMessageType
    {
        IOSPayComplete = 1,
        TakePhoto = 2,
        PayViewLoadSuccess = 20,
        PayViewClose = 21,
        PayViewCallPay = 22,
        WXLoginSuccess = 30,
        WXPaySuccess = 31,
        WXSendMsgComplete = 32,
        WXSubscribeSuccess = 33,
    }
}
