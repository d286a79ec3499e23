/*
 * Delegate type for a callback taking one raw pointer and returning an unsigned 32-bit integer.
 */
using System;

namespace Blend.xPlatform.Win32
{
    [Serializable]
    public delegate uint _beginthreadex_start_routine_t(IntPtr ptr);
}
