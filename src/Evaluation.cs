/*
 * Gates use of the add-in by the current local date. Past a hard-coded cutoff it shows an error
 * box and returns false, in the months just before it shows a warning box and returns true, and
 * otherwise it returns true without a message.
 */
using System;
using System.Windows.Forms;

namespace OfficeBySquare
{
    public class Evaluation
    {
        /// <summary>
        /// Callers should stop when this returns false. In the cutoff year, month 12 past the day
        /// limit returns false, while any month from 9 on, early December included, only shows the
        /// warning.
        /// </summary>
        public static bool CheckEvaluation()
        {
            // Evaluation
            if (DateTime.Now.Year > 2024)
            {
                string description = "Životnosť tohto doplnku sa skončila! Čo najskôr kontaktuje autorov a požiadajte ich o novú verziu.";

                MessageBox.Show(description, "OfficeBySquare", MessageBoxButtons.OK, MessageBoxIcon.Error);                
                return false;
            }            
            else 
            {
                if (DateTime.Now.Year <= 2024)
                {
                    if (DateTime.Now.Month >= 12)
                    {
                        if (DateTime.Now.Day > 20)
                        {
                            string description = "Životnosť tohto doplnku sa skončila! Čo najskôr kontaktuje autorov a požiadajte ich o novú verziu.";
                            MessageBox.Show(description, "OfficeBySquare", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
                        }
                    }

                    if (DateTime.Now.Month >= 9)
                    {
                        string description = "Životnosť tohto doplnku sa blíži ku koncu (cca o mesiac). Prosím kontaktuje autorov a požiadajte ich o novú verziu.";
                        MessageBox.Show(description, "OfficeBySquare", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }                
            }
            return true;
        }
    }
}
