/*
 * Delegate type for a callback taking one raw pointer and returning nothing.
 */
using System;

namespace Blend.xPlatform.Win32
{
    [Serializable]
    public delegate void _beginthread_start_routine_t(IntPtr ptr);
}
