/*
 * Names the device platform, Android or iOS, given with each registered push token.
 */
using System;

namespace PrivoMex.Model.Enum
{
    public enum DeviceOS
    {
        Android,
        iOS
    }
}
