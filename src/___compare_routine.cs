/*
 * Delegate type that receives two items as raw pointers and returns an int comparison result.
 */
using System;

namespace Blend.xPlatform.Win32
{
    [Serializable]
    public delegate int _compare_routine(IntPtr first, IntPtr second);
}
