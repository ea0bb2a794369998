/*
 * Checks a pair of integers against two fixed sets of target values. Each integer seeds its own
 * System.Random, which yields four values bounded by 10, 100, 1000 and 10000, and a chain of
 * modulo-plus-offset sums must equal every constant in one set. The first set routes to MY_SIG2
 * and the second to an acceptance message; any other pair shows a failure message and returns
 * false. buildCode repeats the same derivation and uses buildIF to write each sum as the text of
 * an if line, so it shows which targets a given pair produces. The MY_SIG methods read and rewrite
 * the shared static fields fire, enabled and prefix.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GrayWolf
{
    public static class Key
    {
        delegate void FireHandler();
        /// <summary>
        /// Shared by MY_SIG1 and MY_SIG2: each replaces it with its own delegate only when it is
        /// already non-null, then invokes it, and the delegate sets it back to null whenever
        /// enabled ends up false.
        /// </summary>
        private static FireHandler fire = null;

        #region Public Method
        /// <summary>
        /// Starts false and is changed only inside the delegates, by the assignment embedded in the
        /// message expression.
        /// </summary>
        private static bool enabled = false;  
        private static string prefix = "DSAD";
        private static void MY_SIG2()
        {
            try
            {
                if (fire != null)
                    fire = delegate
                    {
                        if (enabled)
                            MessageBox.Show("This is created by LormeTo.example, all rights reserved");
                        prefix = "I AM";
                        String ker = "KER";
                        String ma = "MA";
                        // With enabled false the conditional yields !enabled, so the text reads "I
                        // AM TrueHE MAKER" and enabled stays false, which clears fire below; with
                        // enabled true, enabled becomes prefix == "I AM", which holds because
                        // prefix was just set.
                        String het = prefix + " " + (enabled ? (enabled = (prefix == "I AM")) : !enabled) + "HE " + ma + ker; 
                        System.Console.WriteLine(het);
                        MessageBox.Show(het);
                        if (enabled == false) fire = null;
                    };
            }
            catch (Exception ex) { Log.Log_temp_load.SendError("crash!!!!!!!!! -> ", ex); }
            try
            {
                // Runs whether or not fire was replaced above; any exception from the call,
                // including when fire is null, is caught and logged with a fixed message.
                fire();
            }
            catch
            {
                Log.Log_temp_load.SendError("you n33d to hack the ! if you want to fire", true, false);
            }
        }

        private static void MY_SIG1()
        {
            try
            {
                if (fire != null)
                    fire = delegate
                    {
                        if (enabled)
                            MessageBox.Show("This is created by LormeTo.example, all rights reserved");
                        prefix = "Rin";
                        String ker = "Pre";
                        String ma = "Min";
                        // With enabled true, enabled becomes "Min" == "Rin", which is false, so
                        // the text shows False and fire is cleared; with enabled false the text
                        // shows True and fire is likewise cleared.
                        String het = prefix + " " + (enabled ? (enabled = (ma == prefix)) : !enabled) + " Join  " + ma + ker;
                        System.Console.WriteLine(het);
                        MessageBox.Show(het);
                        if (enabled == false) fire = null;
                    };
            }
            catch (Exception ex) { Log.Log_temp_load.SendError(ex); }
            try
            {
                fire();
            }
            catch
            {
                Log.Log_temp_load.SendError("you n33d to hack ! if you want to f1r3", true, false);
            }
        }

        /// <summary>
        /// for checking appilation' license code again a system parameter...
        /// </summary>
        public static bool CheckForKey(int mixIN1, int mixIN2)
        {
            try
            {
                buildCode(mixIN1, mixIN2);
                bool res_Tmp = false;
                bool otherKey_tmp = false;

                // On a given runtime, a fixed seed always produces the same sequence, so salt1
                // depends only on mixIN1 and salt2 only on mixIN2; buildCode relies on this to
                // compute the identical values.
                System.Random r_tmp = new Random(mixIN1);
                int[] salt1 = new int[] { r_tmp.Next(10), r_tmp.Next(100), r_tmp.Next(1000), r_tmp.Next(10000) };
                r_tmp = new Random(mixIN2);
                int[] salt2 = new int[] { r_tmp.Next(10), r_tmp.Next(100), r_tmp.Next(1000), r_tmp.Next(10000) };


                // Every test in the chain must hold, in order, for otherKey_tmp to be set.
                // Example: mixIN1 = 17, salt1[0] = 5 and salt2[3] = 470 give 17 % 5 + 470 = 472,
                // not 474, so the chain stops at once. If salt1[0] comes out as 0, the modulo
                // throws DivideByZeroException and the catch below returns false.
                if (mixIN1 % salt1[0] + salt2[3] == 474)
                    if (mixIN1 % salt1[1] + salt2[2] == 927)
                        if (mixIN1 % salt1[2] + salt2[1] == 158)
                            if (mixIN1 % salt1[3] + salt2[0] == 1135)

                                if (mixIN2 % salt2[1] + salt1[2] == 271)
                                    if (mixIN2 % salt2[2] + salt1[1] == 570)
                                        if (mixIN2 % salt2[3] + salt1[0] == 284)

                                            if ((mixIN1 + mixIN2) % salt2[0] + salt1[0] == 2)
                                                if ((mixIN1 + mixIN2) % salt2[1] + salt1[1] == 45)
                                                    if ((mixIN1 + mixIN2) % salt2[2] + salt1[2] == 392)
                                                        if ((mixIN1 + mixIN2) % salt2[3] + salt1[3] == 7163)
                                                            if (mixIN2 % salt2[3] + salt1[0] == 284)
                                                                otherKey_tmp = true;


                // Same shape as the chain above but with different targets; matching all of these
                // leads only to the plain acceptance message.
                if (mixIN1 % salt1[0] + salt2[3] == 6554)
                    if (mixIN1 % salt1[1] + salt2[2] == 480)
                        if (mixIN1 % salt1[2] + salt2[1] == 192)
                            if (mixIN1 % salt1[3] + salt2[0] == 2926)

                                if (mixIN2 % salt2[1] + salt1[2] == 380)
                                    if (mixIN2 % salt2[2] + salt1[1] == 446)
                                        if (mixIN2 % salt2[3] + salt1[0] == 3184)

                                            if ((mixIN1 + mixIN2) % salt2[0] + salt1[0] == 4)
                                                if ((mixIN1 + mixIN2) % salt2[1] + salt1[1] == 60)
                                                    if ((mixIN1 + mixIN2) % salt2[2] + salt1[2] == 554)
                                                        if ((mixIN1 + mixIN2) % salt2[3] + salt1[3] == 8754)
                                                            if (mixIN2 % salt2[3] + salt1[0] == 3184)
                                                                res_Tmp = true;

                // otherKey_tmp is tested first, so a pair matching both chains takes the MY_SIG2
                // path. Both accepted paths return true.
                if (otherKey_tmp)
                {
                    MY_SIG2();
                    return true;
                }
                else if (res_Tmp) { MessageBox.Show("RegCode Accepted"); return true; }
                else  MessageBox.Show("Fail!!!!!!!");
                return false;
            }
            catch (Exception ex)
            {
                // Any exception, such as a zero divisor from the salts, counts as a failed check.
                Log.Log_temp_load.SendError("crash!!!!!!!!! -> ", ex);
                return false;
            }
        }

        /// <summary>
        /// Recomputes the same salts and sums as CheckForKey and collects one if line per test, in
        /// the same order as the chains, so the output lists the targets this pair would satisfy.
        /// Returns "Error" if anything throws.
        /// </summary>
        private static string buildCode(int mixIN1, int mixIN2)
        {
            // only for testing how to build a code
            try
            {
                Random r_tmp = new Random(mixIN1);
                int[] salt1 = new int[] { r_tmp.Next(10), r_tmp.Next(100), r_tmp.Next(1000), r_tmp.Next(10000) };
                r_tmp = new Random(mixIN2);
                int[] salt2 = new int[] { r_tmp.Next(10), r_tmp.Next(100), r_tmp.Next(1000), r_tmp.Next(10000) };
                StringBuilder sb_tmp = new StringBuilder();
                buildIF("mixIN1 % salt1[0] + salt2[3]", mixIN1 % salt1[0] + salt2[3], sb_tmp);
                buildIF("mixIN1 % salt1[1] + salt2[2]", mixIN1 % salt1[1] + salt2[2], sb_tmp);
                buildIF("mixIN1 % salt1[2] + salt2[1]", mixIN1 % salt1[2] + salt2[1], sb_tmp);
                buildIF("mixIN1 % salt1[3] + salt2[0]", mixIN1 % salt1[3] + salt2[0], sb_tmp);

                buildIF("mixIN2 % salt2[1] + salt1[2]", mixIN2 % salt2[1] + salt1[2], sb_tmp);
                buildIF("mixIN2 % salt2[2] + salt1[1]", mixIN2 % salt2[2] + salt1[1], sb_tmp);
                buildIF("mixIN2 % salt2[3] + salt1[0]", mixIN2 % salt2[3] + salt1[0], sb_tmp);

                buildIF("(mixIN1 + mixIN2) % salt2[0] + salt1[0]", (mixIN1 + mixIN2) % salt2[0] + salt1[0], sb_tmp);
                buildIF("(mixIN1 + mixIN2) % salt2[1] + salt1[1]", (mixIN1 + mixIN2) % salt2[1] + salt1[1], sb_tmp);
                buildIF("(mixIN1 + mixIN2) % salt2[2] + salt1[2]", (mixIN1 + mixIN2) % salt2[2] + salt1[2], sb_tmp);
                buildIF("(mixIN1 + mixIN2) % salt2[3] + salt1[3]", (mixIN1 + mixIN2) % salt2[3] + salt1[3], sb_tmp);

                buildIF("mixIN2 % salt2[3] + salt1[0]", mixIN2 % salt2[3] + salt1[0], sb_tmp);
                return sb_tmp.ToString();
            }
            catch (Exception ex) { Log.Log_temp_load.SendError(ex); return "Error"; }
        }

        private static void buildIF(string if_IN, int val, StringBuilder sb_IN)
        {
            try
            {
                // Example: the label "mixIN1 % salt1[0] + salt2[3]" with val 474 appends
                // "if(mixIN1 % salt1[0] + salt2[3] == 474)" followed by a newline.
                sb_IN.Append("if(" + if_IN + " == " + val.ToString() + ")" + Environment.NewLine);
            }
            catch (Exception ex) { Log.Log_temp_load.SendError(ex); }
        }
        #endregion

    }
}
