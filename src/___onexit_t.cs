/*
 * Delegate type for a callback with no arguments that returns an int.
 */
using System;

namespace Blend.xPlatform.Win32
{
    [Serializable]
    public delegate int _onexit_t();
}
