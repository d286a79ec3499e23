/*
 * Serializable delegate type for a callback with no arguments and no return value.
 */
using System;

namespace Blend.xPlatform.Win32
{
    [Serializable]
    public delegate void unexpected_handler();
}
