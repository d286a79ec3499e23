/*
 * Delegate type receiving one int signal value and returning nothing.
 */
using System;

namespace Blend.xPlatform.Win32
{
    [Serializable]
    public delegate void __sighandler_t(int signal);
}
