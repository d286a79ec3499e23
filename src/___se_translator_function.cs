/*
 * Delegate type receiving an unsigned code plus a raw pointer, returning nothing.
 */
using System;

namespace Blend.xPlatform.Win32
{
    [Serializable]
    public delegate void _se_translator_function(uint code, IntPtr info);
}
