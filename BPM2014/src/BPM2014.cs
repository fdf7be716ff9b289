/*
 * Exposes text entries as read-only static properties of BPM, each of which fetches one string by
 * key through the class's ResourceManager, passing resourceCulture. None of the getters keeps a
 * copy of what it returns: every read makes a fresh GetString call, so the text follows whatever
 * resourceCulture holds at that moment. The keys fall into families named INFO_LIGUE_TITRE with
 * numeric suffixes, INTERVIEW_COACH_DEFAITE and INTERVIEW_COACH_VICTOIRE with zero-based question
 * and answer numbers in F and M forms, and a lone INTERVIEW_COACH_TITRE. Properties are listed by
 * key text with the underscore ranking ahead of digits and letters, not by numeric value.
 */
namespace BPM2014 {
    internal partial class BPM {
        
        /// <summary>
        /// INFO_LIGUE_TITRE_22_1 opens the INFO_LIGUE_TITRE family. Like every property in this
        /// class it is internal, static and get-only, so code inside the assembly reads it as
        /// BPM.INFO_LIGUE_TITRE_22_1 without an instance and cannot assign to it.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_22_1 {
            get {
                // The key literal matches the property name by convention only. The compiler does
                // not check the string, so renaming the property alone leaves the lookup
                // unchanged, while editing only the literal makes the property fetch a different
                // entry.
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The _1 form pairs with INFO_LIGUE_TITRE_22_1 above. Each half is its own lookup, so code
        /// that needs both reads two properties and makes two GetString calls.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_22_1_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_1_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_2 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_2", resourceCulture);
            }
        }
        
        /// <summary>
        /// From 22_1 to 22_9 the keys repeat the same base-then-_1 rhythm. Nine bases with nine _1
        /// companions give eighteen properties in the 22 series.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_22_2_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_2_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_3 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_3", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_3_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_3_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_4 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_4", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_4_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_4_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_5 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_5", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_5_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_5_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_6 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_6", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_6_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_6_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_7 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_7", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_7_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_7_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_8 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_8", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_8_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// INFO_LIGUE_TITRE_22_9 is the highest base of the 22 series here. After its _1 companion
        /// the list moves on to 23_0, because entries are ordered by the characters of the key.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_22_9 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_9", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_22_9_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_22_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 23 series starts its numbering at 0, while the 22 series here starts at 1. Any
        /// mapping from a number to one of these properties has to allow for a different first
        /// index per series.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_23_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_23_0", resourceCulture);
            }
        }
        
        /// <summary>
        /// Companion of INFO_LIGUE_TITRE_23_0, following the same base-then-_1 scheme as the 22
        /// series.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_23_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_23_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// INFO_LIGUE_TITRE_25 carries no trailing index of its own. Its companion is named 25_1,
        /// which matches the appended _1 pairing used for 22_n and 23_0.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_25 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_25", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_25_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_25_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 28 entries use a different scheme. 28_0 and 28_1 are the two members of the pair, so
        /// the trailing _1 replaces the 0 instead of being appended to it as in 23_0 and 23_0_1.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_28_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_28_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_28_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_28_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 29 pair mirrors the 28 pair, using _0 and _1 with no appended companion keys.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_29_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_29_0", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_29_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_29_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The 6 series comes after 29 because the comparison starts with the first character,
        /// where 2 precedes 6. A search through this list by number must not assume 6 sits before
        /// 22.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_6_0 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_0", resourceCulture);
            }
        }
        
        /// <summary>
        /// Companion of 6_0. The 6 series uses the base-then-_1 scheme and, like the 23 series,
        /// starts its numbering at 0.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_6_0_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_0_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_1_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// INFO_LIGUE_TITRE_6_10 follows 6_1_1 rather than 6_9_1 because the underscore ranks
        /// before digits. For example, 6_1_1 precedes 6_10, and 6_10 through 6_12_1 all come before
        /// 6_2. Bases run from 0 to 12, which makes thirteen bases with a _1 companion each,
        /// twenty-six properties in all.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_6_10 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_10", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_10_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_10_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_11 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_11", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_11_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_11_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_12 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_12", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_12_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// The list resumes at 6_2 after 6_12_1. Under the same rule a new 6_13 would fall between
        /// 6_12_1 and 6_2; the position keeps the list tidy but has no effect on behaviour.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_6_2 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_2", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_2_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_2_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_3 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_3", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_3_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_3_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_4 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_4", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_4_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_4_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_5 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_5", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_5_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_5_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_6 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_6", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_6_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_6_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_7 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_7", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_7_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_7_1", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_8 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_8", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_8_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// 6_9 and its companion end the INFO_LIGUE_TITRE family in this class; the properties that
        /// follow belong to the interview families.
        /// </summary>
        internal static string INFO_LIGUE_TITRE_6_9 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_9", resourceCulture);
            }
        }
        
        internal static string INFO_LIGUE_TITRE_6_9_1 {
            get {
                return ResourceManager.GetString("INFO_LIGUE_TITRE_6_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// INTERVIEW_COACH_DEFAITE keys follow the pattern QUESTIONn_REPONSEkX for answers and
        /// QUESTIONnX for the question itself, where n and k are zero-based and X is F or M. Every
        /// question and answer in this family has both an F and an M property, so selecting by that
        /// letter always finds a counterpart.
        /// </summary>
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION0_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION0_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION0_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION0_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION0_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION0_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION0_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION0_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        /// Within each question, the answer entries come before the question entries. The
        /// underscore after the question number sorts ahead of the F and M letters.
        /// </summary>
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION0M", resourceCulture);
            }
        }
        
        /// <summary>
        /// Question 1 has two answers, indexes 0 and 1, each in F and M form. With the question
        /// pair that makes six properties.
        /// </summary>
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION1_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION1_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION1_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION1_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION1_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION1_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION1_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION1_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION1M", resourceCulture);
            }
        }
        
        /// <summary>
        /// Question 2 is one of only two DEFAITE questions with a third answer, REPONSE2; the other
        /// is question 3. For every other question the valid answer indexes are 0 and 1, so an
        /// index of 2 has no matching property outside questions 2 and 3.
        /// </summary>
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        /// With three answers in both F and M, question 2 spans eight properties: six answers plus
        /// the question pair.
        /// </summary>
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE2F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE2F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE2M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION2_REPONSE2M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION2F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION2F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION2M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION2M", resourceCulture);
            }
        }
        
        /// <summary>
        /// Question 3 repeats the three-answer shape of question 2 and also spans eight properties.
        /// </summary>
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE2F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE2F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE2M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION3_REPONSE2M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION3F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION3F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION3M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION3M", resourceCulture);
            }
        }
        
        /// <summary>
        /// From question 4 onward the DEFAITE family returns to two answers per question. Each of
        /// questions 4 to 8 therefore has six properties, so the family totals fifty-eight.
        /// </summary>
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION4_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION4_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION4_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION4_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION4_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION4_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION4_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION4_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION4F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION4F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION4M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION4M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION5_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION5_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION5_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION5_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION5_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION5_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION5_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION5_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION5F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION5F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION5M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION5M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION6_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION6_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION6_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION6_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION6_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION6_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION6_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION6_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION6F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION6F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION6M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION6M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION7_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION7_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION7_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION7_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION7_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION7_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION7_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION7_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION7F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION7F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION7M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION7M", resourceCulture);
            }
        }
        
        /// <summary>
        /// Question 8 is the highest DEFAITE question index here. Indexes run from 0 to 8, nine
        /// questions in all.
        /// </summary>
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION8_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION8_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION8_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION8_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION8_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION8_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION8_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION8_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        /// QUESTION8F and the QUESTION8M below close the DEFAITE family. As with every question in
        /// it, the F and M forms are separate keys and are read independently.
        /// </summary>
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION8F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION8F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_DEFAITE_QUESTION8M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_DEFAITE_QUESTION8M", resourceCulture);
            }
        }
        
        /// <summary>
        /// INTERVIEW_COACH_TITRE sits between the DEFAITE and VICTOIRE families because T falls
        /// between D and V. Unlike the question and answer keys, it has no F or M variant.
        /// </summary>
        internal static string INTERVIEW_COACH_TITRE {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_TITRE", resourceCulture);
            }
        }
        
        /// <summary>
        /// The VICTOIRE family uses the same key pattern as DEFAITE, with zero-based question and
        /// answer numbers and F and M forms, but its answer counts differ. Question 0 has three
        /// answers while questions 1 to 4 have two, so an answer index valid for question n in one
        /// family may not exist in the other.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        /// Among the VICTOIRE properties here, REPONSE2 appears for question 0 only. This is the
        /// reverse of DEFAITE, where question 0 stops at REPONSE1.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE2F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE2F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE2M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION0_REPONSE2M", resourceCulture);
            }
        }
        
        /// <summary>
        /// The question entries for VICTOIRE question 0 come after its three answer pairs, by the
        /// same underscore-first ordering used throughout.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION1_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION1_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION1_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION1_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION1_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION1_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION1_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION1_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        /// Question 1 has two answers in F and M form, followed by its own F and M question
        /// entries.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION2_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION2_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION2_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION2_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION2_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION2_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION2_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION2_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION2F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION2F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION2M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION2M", resourceCulture);
            }
        }
        
        /// <summary>
        /// Question 3 keeps the two-answer shape of questions 1 and 2, with answers 0 and 1 each in
        /// F and M form.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION3_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION3_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION3_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION3_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION3_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION3_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION3_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION3_REPONSE1M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION3F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION3F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION3M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION3M", resourceCulture);
            }
        }
        
        /// <summary>
        /// Question 4 of VICTOIRE has answers 0 and 1, each in F and M form, listed before its
        /// question entry.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION4_REPONSE0F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION4_REPONSE0F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION4_REPONSE0M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION4_REPONSE0M", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION4_REPONSE1F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION4_REPONSE1F", resourceCulture);
            }
        }
        
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION4_REPONSE1M {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION4_REPONSE1M", resourceCulture);
            }
        }
        
        /// <summary>
        /// INTERVIEW_COACH_VICTOIRE_QUESTION4F is the last property in this part of the class. Its
        /// getter is the same single keyed lookup as all the others.
        /// </summary>
        internal static string INTERVIEW_COACH_VICTOIRE_QUESTION4F {
            get {
                return ResourceManager.GetString("INTERVIEW_COACH_VICTOIRE_QUESTION4F", resourceCulture);
            }
        }
    }
}
