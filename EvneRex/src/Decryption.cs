/*
 * Undoes a character shift: each digit and letter in the input moves back by AddCount within its
 * own range, wrapping from the bottom of that range to its top. Hyphens pass through unchanged,
 * and every other character is dropped. The kept characters are collected in a char array that
 * grows by one slot at a time, and the array is returned as a string.
 */
using System;

namespace EvneRex
{
    class Decryption
    {

        public string MyDecryption(string Input, int AddCount)
        {
            char[] InputChack = Input.ToCharArray();//Input Char Array
            char[] DecryptChar = new char[1];//Decryption Char
            int ArrayIndex = 0;//For Ary Index

            char oldChar;//old Char
            foreach (char Change in InputChack)
            {
                // '@' marks a character that no rule matched, so it is left out of the output; 'A'
                // shifted back by 1 wraps to 'Z' instead of yielding '@'.
                oldChar = '@';
                // ---- 0 ~ 9 Decryption
                if (Change >= '0' && Change <= '9')
                {
                    oldChar = Convert.ToChar(Convert.ToInt32(Change) - AddCount);
                    // Wraps values below '0' back to the top of the digit range: '1' with AddCount
                    // 3 gives 46, and 58 - (48 - 46) = 56, which is '8'.
                    if (oldChar < '0')
                    {
                        oldChar = Convert.ToChar(58 - (48 - Convert.ToInt32(oldChar)));
                    }
                }
                // ---- A ~ Z Decryption
                if (Change >= 'A' && Change <= 'Z')
                {
                    oldChar = Convert.ToChar(Convert.ToInt32(Change) - AddCount);
                    if (oldChar < 'A')
                    {
                        oldChar = Convert.ToChar(91 - (65 - Convert.ToInt32(oldChar)));
                    }
                }
                // ---- a ~ z Decryption
                if (Change >= 'a' && Change <= 'z')
                {
                    oldChar = Convert.ToChar(Convert.ToInt32(Change) - AddCount);
                    if (oldChar < 'a')
                    {
                        // Same wrap for lower case: 'b' with AddCount 3 gives 95, and 123 - (97 -
                        // 95) = 121, which is 'y'.
                        oldChar = Convert.ToChar(123 - (97 - Convert.ToInt32(oldChar)));
                    }
                }
                // ---- '-' Decryption
                if (Change == '-')
                {
                    oldChar = Convert.ToChar(Convert.ToInt32(Change));
                }
                // ---- if '@'
                if (oldChar != '@')
                {
                    // ---- Input Final ArrayIndex = 0
                    if (ArrayIndex == 0)
                    {
                        // The array starts with one slot, so the first kept character fills it and
                        // each later one grows the array by one; if nothing is kept, that slot
                        // stays '\0' and the result is a one-character string.
                        DecryptChar[ArrayIndex++] = oldChar;
                    }//end if
                    // ---- Input Final ArrayIndex = ~ 
                    else
                    {
                        Array.Resize(ref DecryptChar, DecryptChar.Length + 1);
                        DecryptChar[ArrayIndex++] = oldChar;
                    }
                }///end if
            }//end of foreach 
            // ----- Decryption Char[] --> String
            string output = new string(DecryptChar);
            return output;
        }
    }
}
