/*
 * Turns a value into display text: 42 becomes "# 42", while null, or any value whose text starts
 * with '-' such as -1, becomes an empty string.
 */
using System;

namespace SeltaVex
{
    public static class ParticipantNumberUtil
    {
        public static string GetParticipantNumber(object o)
        {
            string s = o?.ToString();
            if (s == null || s.IndexOf('-') == 0)
            {
                return "";
            }
            return "# " + s;
        }
    }
}
