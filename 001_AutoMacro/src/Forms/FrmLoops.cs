using AutoMacro.UserCtrl;
using AutoMacro.Utils;
using System;
using System.Windows.Forms;

namespace AutoMacro.Forms
{
    public partial class FrmLoops : Form, IMessageFilter
    {
        delegate void DelegateAddCodeForAction(LoopAction action, int ns);


        private static bool bIsOneDim = false;//記錄變數生成時是否是一維數組。


        private static bool bIsOneDimRow = true;//記錄變數生成時是否是一維，並且使用了Row參數。

        #region Helper 功能
        private void BtnHelp_Click(object sender, EventArgs e)
        {
            Helper.GotoURL(Helper.Link_Loops);
        }
        #endregion


        /// <summary>
        /// 顯示下一個控件的值
        /// </summary>
        public string NextControlValue(string originalValue, int selectStart, int selectLength, string keyChar)
        {
            // Predicts the text after a key press; keyChar "\b" is Backspace. With the caret past
            // the end, a key is appended and Backspace changes nothing.
            if (originalValue.Length < selectStart)
            {
                if (keyChar == "\b")
                {
                    return originalValue;
                }
                else
                {
                    return originalValue + keyChar;//輸入的字符
                }

            }
            else
            {
                // The selection is removed first; other keys then recurse with no selection.
                // Example: "abcd", start 1, length 2, key "x" gives "ad", then "axd". Start plus
                // length must stay within the text, or Remove throws.
                if (selectLength > 0)//該段文字包括有已選取文字
                {
                    //原始文字已選取文字移除
                    originalValue = originalValue.Remove(selectStart, selectLength);
                    //如果是鍵盤Backspace
                    if (keyChar == "\b")
                    {
                        return originalValue;
                    }
                    //遞迴
                    return NextControlValue(originalValue, selectStart, 0, keyChar);
                }
                else
                {
                    if (keyChar == "\b")
                    {
                        if (selectStart == 0)
                        {
                            return originalValue;
                        }
                        else
                        {
                            // Backspace deletes the character before the caret: "abc" with start 2
                            // gives "ac".
                            return originalValue.Remove(selectStart - 1, 1);
                        }

                    }
                    else
                    {
                        return originalValue.Insert(selectStart, keyChar);//將輸入的字母插入當前位置
                    }

                }
            }
        }

        private void TxtCtrl_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void lblReset_Click(object sender, EventArgs e)
        {
            this.Connect.LoopsReset();
        }
    }
}
