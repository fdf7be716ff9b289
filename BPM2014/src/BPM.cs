namespace BPM2014 {
    internal partial class BPM {

        /// <summary>
        ///   Recherche une chaîne localisée semblable à File GPM creation
        ///FILE.home.WRITE.{idHome}.GPM.cre.{Archive.ID}.
        /// </summary>
        internal static string COMMENT_125 {
            // Each read of this property calls GetString again, and nothing is kept in BPM between
            // reads. Assigning a new value to resourceCulture therefore changes the text from the
            // very next read onward.
            get {
                // The sample runs over two lines, so the value can hold a line break between "File
                // GPM creation" and the dotted path. {idHome} and {Archive.ID} are named braces,
                // not numbered ones. string.Format throws FormatException on such braces, so they
                // can only be filled by plain text replacement.
                return ResourceManager.GetString("COMMENT_125", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à File standard Event creation
        ///FILE.home.WRITE.{idHome}.SEv.cre.{Archive.ID}.
        /// </summary>
        internal static string COMMENT_126 {
            get {
                // This has the same two-line shape as COMMENT_125, with SEv where that one has
                // GPM. The dotted path is part of the stored value, so an entry for another
                // culture replaces it along with the title. If any code reads the path back out of
                // this text, every culture entry must keep it identical.
                return ResourceManager.GetString("COMMENT_126", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error when creating new machine
        ////bpm error 116.
        /// </summary>
        internal static string COMMENT_127 {
            get {
                // "bpm error 116" on the second line is literal text and does not follow the key
                // number. A key cannot be worked out from the number a user reports, nor the
                // reverse.
                return ResourceManager.GetString("COMMENT_127", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error when creating new treatement unit
        ////bpm error 117.
        /// </summary>
        internal static string COMMENT_128 {
            get {
                // Like COMMENT_127, this value holds two lines. The number 117 on the second line
                // is fixed in the resource and is not a format argument.
                return ResourceManager.GetString("COMMENT_128", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error when creating new operator
        ////bpm error 119.
        /// </summary>
        internal static string COMMENT_129 {
            get {
                // The second line carries 119 as fixed text. Since the number is not passed in,
                // renumbering means editing every culture entry of COMMENT_129.
                return ResourceManager.GetString("COMMENT_129", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Deleted Status de la machine {Machine.name} en Off at  {event.evenDate}.
        /// </summary>
        internal static string COMMENT_13 {
            // Members follow the ordinal order of the key text. That is why COMMENT_13 comes after
            // COMMENT_129 and COMMENT_1505 after COMMENT_150. Find members by key rather than by
            // expecting numeric order.
            get {
                // {Machine.name} and {event.evenDate} are named braces, so string.Format rejects
                // this text with FormatException. The two spaces after "at" are part of the stored
                // value. The text differs from COMMENT_14 only in Off versus On, so swapping the
                // two keys reports the opposite state without any error.
                return ResourceManager.GetString("COMMENT_13", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error when creating new calendar.
        /// </summary>
        internal static string COMMENT_130 {
            get {
                // When resourceCulture is null, GetString looks up the text for
                // CultureInfo.CurrentUICulture of the calling thread. A thread whose UI culture
                // differs gets the text in another language.
                return ResourceManager.GetString("COMMENT_130", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Login error: user not found.
        /// </summary>
        internal static string COMMENT_131 {
            get {
                // GetString returns null when "COMMENT_131" is absent from the requested culture
                // and from every fallback. string.Format throws ArgumentNullException on a null
                // format, and a null is also shown as nothing, so check before formatting or
                // displaying it.
                return ResourceManager.GetString("COMMENT_131", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Login error: password not matching.
        /// </summary>
        internal static string COMMENT_132 {
            get {
                // The key literal must match the resource name exactly. The lookup is
                // case-sensitive unless ResourceManager.IgnoreCase is set, so "comment_132" would
                // not find this entry.
                return ResourceManager.GetString("COMMENT_132", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Warning: Failed to transfert archive file &apos;{0}&apos;, reason: {1}.
        /// </summary>
        internal static string COMMENT_133 {
            // {0} and {1} must both be supplied. string.Format throws FormatException when given
            // fewer than two arguments and ignores any extra ones.
            get {
                // With the arguments "a.zip" and "timeout", string.Format gives: Warning: Failed
                // to transfert archive file 'a.zip', reason: timeout. The quotes around {0} come
                // from the stored text, not from the argument.
                return ResourceManager.GetString("COMMENT_133", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete file &apos;{0}&apos; from the server, reason: {1}.
        /// </summary>
        internal static string COMMENT_134 {
            get {
                // This has the same two-argument shape as COMMENT_133: {0} is placed inside single
                // quotes and {1} after "reason:". For "old.pdf" and "access denied" the result is:
                // Unable to delete file 'old.pdf' from the server, reason: access denied.
                return ResourceManager.GetString("COMMENT_134", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the newer treatment unit, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_135 {
            get {
                // The lookup falls back through cultures. For fr-BE, GetString tries fr-BE, then
                // fr, then the neutral resources, and returns the first entry it finds for
                // "COMMENT_135".
                return ResourceManager.GetString("COMMENT_135", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the formations, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_136 {
            get {
                // If the entry exists but holds something other than a string, GetString throws
                // InvalidOperationException instead of returning null.
                return ResourceManager.GetString("COMMENT_136", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the machines, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_137 {
            get {
                // If no resource set at all can be found along the culture chain, GetString throws
                // MissingManifestResourceException rather than returning null. The failure then
                // shows up on the first read of any property here.
                return ResourceManager.GetString("COMMENT_137", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the letters, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_138 {
            // This has the same sample text as COMMENT_270, but each key is its own resource
            // entry. Rewording one leaves the other unchanged.
            get {
                return ResourceManager.GetString("COMMENT_138", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the family material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_139 {
            get {
                // GetString can be called from several threads at once. This getter needs no lock
                // because it keeps no state of its own.
                return ResourceManager.GetString("COMMENT_139", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Deleted Status de la machine {Machine.name} en On at  {event.evenDate}.
        /// </summary>
        internal static string COMMENT_14 {
            get {
                // This is the counterpart of COMMENT_13, with On instead of Off. The same named
                // braces mean string.Format cannot fill it.
                return ResourceManager.GetString("COMMENT_14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the alerts, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_140 {
            get {
                // This shares its sample with COMMENT_273 and COMMENT_289. Each of the three is
                // edited and translated separately.
                return ResourceManager.GetString("COMMENT_140", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the reports, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_141 {
            get {
                // The sample matches COMMENT_274. Because the two are translated separately, their
                // wording can drift apart between cultures.
                return ResourceManager.GetString("COMMENT_141", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the equipments, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_142 {
            get {
                // The text is identical to COMMENT_272 in the sample, yet the entries are
                // independent. A change to one does not reach the other.
                return ResourceManager.GetString("COMMENT_142", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new maintenance activity, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_143 {
            get {
                // COMMENT_223 holds the same sample. Which of the two keys a caller reads decides
                // which entry a translator must change.
                return ResourceManager.GetString("COMMENT_143", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new treatment unit, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_144 {
            get {
                return ResourceManager.GetString("COMMENT_144", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new letter, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_145 {
            get {
                // The sample is identical to COMMENT_162 and COMMENT_214. A wording change has to
                // be made in all three entries to stay consistent.
                return ResourceManager.GetString("COMMENT_145", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new line alert, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_146 {
            get {
                // The same text appears under COMMENT_163 and COMMENT_217. Each key resolves to
                // its own entry in every culture.
                return ResourceManager.GetString("COMMENT_146", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the alert manager, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_147 {
            get {
                return ResourceManager.GetString("COMMENT_147", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new formation, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_148 {
            get {
                // This repeats the sample of COMMENT_164 and COMMENT_218. A culture can translate
                // one key and leave the others in the neutral language.
                return ResourceManager.GetString("COMMENT_148", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new calendar day, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_149 {
            get {
                // COMMENT_165 and COMMENT_220 carry the same sample. Fallback happens per key, so
                // the three can come back in different languages.
                return ResourceManager.GetString("COMMENT_149", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Display NewVersionTemplateOpC message.
        /// </summary>
        internal static string COMMENT_15 {
            get {
                // Reading this returns text only. NewVersionTemplateOpC appears as words inside
                // the value and is not looked up as another key.
                return ResourceManager.GetString("COMMENT_15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new operator, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_150 {
            get {
                // The sample equals COMMENT_166 and COMMENT_219. Removing one entry makes only
                // that key return null.
                return ResourceManager.GetString("COMMENT_150", resourceCulture);
            }
        }
        
        /// <summary>
        /// Nothing in this file gives the text of COMMENT_1505, so its placeholder count cannot be
        /// read off here. Check the resource entry before handing the result to string.Format.
        /// </summary>
        internal static string COMMENT_1505 {
            get {
                return ResourceManager.GetString("COMMENT_1505", resourceCulture);
            }
        }
        
        /// <summary>
        /// The text for COMMENT_1506 lives only in the resource file. A null result means the key
        /// is absent from every culture in the fallback chain.
        /// </summary>
        internal static string COMMENT_1506 {
            get {
                return ResourceManager.GetString("COMMENT_1506", resourceCulture);
            }
        }
        
        /// <summary>
        /// The string literal is the only link to the resource entry. Renaming the property keeps
        /// working, but changing the literal points it at another entry or at none.
        /// </summary>
        internal static string COMMENT_1507 {
            get {
                return ResourceManager.GetString("COMMENT_1507", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ordinal ordering puts COMMENT_1505 through COMMENT_1510 between COMMENT_150 and
        /// COMMENT_151, not after COMMENT_328.
        /// </summary>
        internal static string COMMENT_1508 {
            get {
                return ResourceManager.GetString("COMMENT_1508", resourceCulture);
            }
        }
        
        /// <summary>
        /// An entry that exists but is empty returns an empty string, not null. Callers that test
        /// only for null will display nothing.
        /// </summary>
        internal static string COMMENT_1509 {
            get {
                return ResourceManager.GetString("COMMENT_1509", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to add a new material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_151 {
            // COMMENT_167 holds the same sample. Note the "add a new" wording here against "save
            // the new" in COMMENT_222.
            get {
                return ResourceManager.GetString("COMMENT_151", resourceCulture);
            }
        }
        
        /// <summary>
        /// Ordinal comparison sees "151" as a prefix of "1510", so COMMENT_151 comes first and
        /// COMMENT_1510 follows it.
        /// </summary>
        internal static string COMMENT_1510 {
            get {
                return ResourceManager.GetString("COMMENT_1510", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new maintenance definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_152 {
            // This text repeats under COMMENT_168 and COMMENT_225. Each key is looked up on its
            // own.
            get {
                return ResourceManager.GetString("COMMENT_152", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the line alerts, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_153 {
            get {
                return ResourceManager.GetString("COMMENT_153", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the global alerts, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_154 {
            get {
                return ResourceManager.GetString("COMMENT_154", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Send an email again to {0} regarding treamtent time warning.
        /// </summary>
        internal static string COMMENT_155 {
            // {0} is the only placeholder. string.Format throws FormatException when no argument
            // is passed and ignores any beyond the first.
            get {
                // With "the shift lead" as the argument, the result is: Send an email again to the
                // shift lead regarding treamtent time warning. Reading this text sends no mail.
                return ResourceManager.GetString("COMMENT_155", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Send an email again to {0} regarding treamtent cumul warning.
        /// </summary>
        internal static string COMMENT_156 {
            get {
                // This has the same one-argument shape as COMMENT_155, and only the words after
                // "regarding" differ. Passing the wrong key still formats without error, so the
                // key alone decides which warning is named.
                return ResourceManager.GetString("COMMENT_156", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Send an email again to {0} regarding Annual Alert.
        /// </summary>
        internal static string COMMENT_157 {
            get {
                // This is the third of the one-argument resend texts. {0} is inserted exactly as
                // given, with no quoting or trimming.
                return ResourceManager.GetString("COMMENT_157", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new superior reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_158 {
            get {
                // COMMENT_172 and COMMENT_227 share this sample. The load texts COMMENT_283 and
                // COMMENT_291 are separate keys with different wording.
                return ResourceManager.GetString("COMMENT_158", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {&apos;msg&apos;:&apos;CLOSE&apos;}.
        /// </summary>
        internal static string COMMENT_159 {
            // The single quotes appear as &apos; only in the summary. The stored value holds plain
            // ' characters.
            get {
                // The sample is a brace-delimited token, not a sentence. It opens with '{'
                // followed by a quote, so string.Format throws FormatException on it and the value
                // has to be used as returned. If any code compares it with a fixed string, every
                // culture entry must keep it character for character.
                return ResourceManager.GetString("COMMENT_159", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à AUTO Warning global: Total Machine Treatment Time Reached Warning Value  for Machine {Player.name} on {time.currDate}.
        /// </summary>
        internal static string COMMENT_16 {
            get {
                // {Player.name} and {time.currDate} are named braces, not numbered ones, so
                // string.Format cannot fill them. The two spaces before "for" belong to the stored
                // text.
                return ResourceManager.GetString("COMMENT_16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à {&apos;msg&apos;:&apos;TOPRODUCTSBOX&apos;} / {&apos;msg&apos;:&apos;##FIRSTTIMEPLAYER##&apos;}.
        /// </summary>
        internal static string COMMENT_160 {
            get {
                // The value is two brace tokens joined by " / ", and the second one wraps
                // ##FIRSTTIMEPLAYER##. Like COMMENT_159 it cannot go through string.Format. The ##
                // markers are literal text and nothing here substitutes them.
                return ResourceManager.GetString("COMMENT_160", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Welcome to PSSM.
        /// </summary>
        internal static string COMMENT_161 {
            get {
                // The greeting has no placeholder, so no user name or other value can be inserted
                // by string.Format.
                return ResourceManager.GetString("COMMENT_161", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new letter, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_162 {
            get {
                return ResourceManager.GetString("COMMENT_162", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new line alert, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_163 {
            get {
                return ResourceManager.GetString("COMMENT_163", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new formation, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_164 {
            get {
                return ResourceManager.GetString("COMMENT_164", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new calendar day, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_165 {
            get {
                return ResourceManager.GetString("COMMENT_165", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new operator, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_166 {
            get {
                return ResourceManager.GetString("COMMENT_166", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to add a new material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_167 {
            get {
                return ResourceManager.GetString("COMMENT_167", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new maintenance definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_168 {
            get {
                return ResourceManager.GetString("COMMENT_168", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new family material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_169 {
            get {
                return ResourceManager.GetString("COMMENT_169", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à AUTO Warning:  Machine Daily Confirmed Treatment Time (code 666) Warning Value reached  for Machine Machine {Player.name} on {time.currDate}.
        /// </summary>
        internal static string COMMENT_17 {
            get {
                // This uses the same named-brace form as COMMENT_16. The code in parentheses is
                // literal text and is never substituted.
                return ResourceManager.GetString("COMMENT_17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_170 {
            get {
                // COMMENT_224 holds the same sample. Editing one entry does not update the other.
                return ResourceManager.GetString("COMMENT_170", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new type of material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_171 {
            get {
                // This is duplicated in COMMENT_226 under its own key and entry.
                return ResourceManager.GetString("COMMENT_171", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new superior reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_172 {
            get {
                return ResourceManager.GetString("COMMENT_172", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new parameters, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_173 {
            get {
                // The sample matches COMMENT_228. The two are translated independently.
                return ResourceManager.GetString("COMMENT_173", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_174 {
            get {
                // COMMENT_230 has the identical sample, in a separate entry.
                return ResourceManager.GetString("COMMENT_174", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_175 {
            get {
                // COMMENT_231 carries the same text. Changing the literal key below moves this
                // property to a different entry.
                return ResourceManager.GetString("COMMENT_175", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_176 {
            get {
                // This is identical in sample to COMMENT_232. Each key can fall back to the
                // neutral culture independently.
                return ResourceManager.GetString("COMMENT_176", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_177 {
            get {
                // The same text sits under COMMENT_233. Keep the two in step if both are shown for
                // the same failure.
                return ResourceManager.GetString("COMMENT_177", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the machine, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_178 {
            get {
                return ResourceManager.GetString("COMMENT_178", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à AUTO Warning:  Machine Daily Maintenance Time Desired Warning Value reached for Machine Machine {Player.name} on {time.currDate}.
        /// </summary>
        internal static string COMMENT_179 {
            get {
                // This is a third text in the {Player.name} / {time.currDate} form. Any
                // replacement code that handles COMMENT_16 and COMMENT_17 must cover these same
                // two names.
                return ResourceManager.GetString("COMMENT_179", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Display Setup message.
        /// </summary>
        internal static string COMMENT_18 {
            get {
                // "Setup" is part of the returned text. Nothing here opens or checks any setup.
                return ResourceManager.GetString("COMMENT_18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the treatment unit, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_180 {
            get {
                return ResourceManager.GetString("COMMENT_180", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the formation, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_181 {
            get {
                return ResourceManager.GetString("COMMENT_181", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the operator, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_182 {
            get {
                return ResourceManager.GetString("COMMENT_182", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the alert, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_183 {
            get {
                return ResourceManager.GetString("COMMENT_183", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the calendar day, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_184 {
            get {
                return ResourceManager.GetString("COMMENT_184", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the maintenance activity, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_185 {
            get {
                return ResourceManager.GetString("COMMENT_185", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the alert manager, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_186 {
            get {
                return ResourceManager.GetString("COMMENT_186", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_187 {
            get {
                return ResourceManager.GetString("COMMENT_187", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the type of material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_188 {
            get {
                return ResourceManager.GetString("COMMENT_188", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the maintenance definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_189 {
            get {
                return ResourceManager.GetString("COMMENT_189", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Display NewVersion message.
        /// </summary>
        internal static string COMMENT_19 {
            get {
                // Like COMMENT_15, this returns a phrase naming a message. The name in it is not
                // resolved to any other resource.
                return ResourceManager.GetString("COMMENT_19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the superior reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_190 {
            get {
                return ResourceManager.GetString("COMMENT_190", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the letter, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_191 {
            get {
                return ResourceManager.GetString("COMMENT_191", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to update the parameters, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_192 {
            get {
                return ResourceManager.GetString("COMMENT_192", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error while joining the shared projects DB.
        /// </summary>
        internal static string COMMENT_193 {
            get {
                return ResourceManager.GetString("COMMENT_193", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error while loading project summary.
        /// </summary>
        internal static string COMMENT_194 {
            get {
                return ResourceManager.GetString("COMMENT_194", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Error while changing the Edit Mode.
        /// </summary>
        internal static string COMMENT_195 {
            get {
                return ResourceManager.GetString("COMMENT_195", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new project, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_196 {
            get {
                return ResourceManager.GetString("COMMENT_196", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new product, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_197 {
            get {
                return ResourceManager.GetString("COMMENT_197", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new process advance, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_198 {
            get {
                return ResourceManager.GetString("COMMENT_198", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new project advance, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_199 {
            get {
                return ResourceManager.GetString("COMMENT_199", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error 1 .
        /// </summary>
        internal static string COMMENT_2 {
            get {
                // The leading slashes are part of the value, so they appear wherever the text is
                // displayed.
                return ResourceManager.GetString("COMMENT_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Done.
        /// </summary>
        internal static string COMMENT_20 {
            get {
                // This is a short status word that other culture entries may translate. Compare
                // against the property, not the English literal.
                return ResourceManager.GetString("COMMENT_20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save new supplier, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_200 {
            get {
                return ResourceManager.GetString("COMMENT_200", resourceCulture);
            }
        }
        
        /// <summary>
        /// COMMENT_2000 through COMMENT_2009 sort between COMMENT_200 and COMMENT_201 because keys
        /// are compared as text, not as numbers.
        /// </summary>
        internal static string COMMENT_2000 {
            get {
                return ResourceManager.GetString("COMMENT_2000", resourceCulture);
            }
        }
        
        /// <summary>
        /// The content of COMMENT_2001 is fixed only by the resource entry. Any format placeholders
        /// it holds must be matched by the caller's arguments.
        /// </summary>
        internal static string COMMENT_2001 {
            get {
                return ResourceManager.GetString("COMMENT_2001", resourceCulture);
            }
        }
        
        /// <summary>
        /// If resourceCulture names a culture without this key, the neutral entry is returned. If
        /// that is absent too, null is returned.
        /// </summary>
        internal static string COMMENT_2002 {
            get {
                return ResourceManager.GetString("COMMENT_2002", resourceCulture);
            }
        }
        
        /// <summary>
        /// Each culture entry of COMMENT_2003 may have different text. Callers must not depend on
        /// its length or exact words.
        /// </summary>
        internal static string COMMENT_2003 {
            get {
                return ResourceManager.GetString("COMMENT_2003", resourceCulture);
            }
        }
        
        /// <summary>
        /// The getter passes resourceCulture through unchanged, so this key follows the same
        /// culture as every other property here.
        /// </summary>
        internal static string COMMENT_2004 {
            get {
                return ResourceManager.GetString("COMMENT_2004", resourceCulture);
            }
        }
        
        /// <summary>
        /// A missing key yields null rather than an exception, as long as some resource set is
        /// found.
        /// </summary>
        internal static string COMMENT_2005 {
            get {
                return ResourceManager.GetString("COMMENT_2005", resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is matched case-sensitively unless IgnoreCase is set on the manager.
        /// </summary>
        internal static string COMMENT_2006 {
            get {
                return ResourceManager.GetString("COMMENT_2006", resourceCulture);
            }
        }
        
        /// <summary>
        /// Reading the property twice performs two lookups. Store the result locally when it is
        /// used several times in one message.
        /// </summary>
        internal static string COMMENT_2007 {
            get {
                return ResourceManager.GetString("COMMENT_2007", resourceCulture);
            }
        }
        
        /// <summary>
        /// If the entry holds a non-string resource, GetString throws InvalidOperationException
        /// instead of returning it.
        /// </summary>
        internal static string COMMENT_2008 {
            get {
                return ResourceManager.GetString("COMMENT_2008", resourceCulture);
            }
        }
        
        /// <summary>
        /// COMMENT_2009 is the last of the 2000-series keys before COMMENT_201 in ordinal order.
        /// </summary>
        internal static string COMMENT_2009 {
            get {
                return ResourceManager.GetString("COMMENT_2009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new UTO, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_201 {
            get {
                return ResourceManager.GetString("COMMENT_201", resourceCulture);
            }
        }
        
        /// <summary>
        /// COMMENT_2010 sorts after COMMENT_201, since "201" is a prefix of "2010".
        /// </summary>
        internal static string COMMENT_2010 {
            get {
                return ResourceManager.GetString("COMMENT_2010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new cycle, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_202 {
            get {
                return ResourceManager.GetString("COMMENT_202", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new mntinsplan, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_203 {
            get {
                return ResourceManager.GetString("COMMENT_203", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new mntemppwksplan, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_204 {
            get {
                return ResourceManager.GetString("COMMENT_204", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new file access right, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_205 {
            get {
                return ResourceManager.GetString("COMMENT_205", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new dailytreatments(1002), please ask to your administrator.
        /// </summary>
        internal static string COMMENT_206 {
            get {
                return ResourceManager.GetString("COMMENT_206", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the news or events, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_207 {
            get {
                return ResourceManager.GetString("COMMENT_207", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load application version, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_208 {
            get {
                return ResourceManager.GetString("COMMENT_208", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Failed to copy &apos;{0}&apos; to &apos;{1}&apos;, reason: {2}.
        /// </summary>
        internal static string COMMENT_209 {
            // Three placeholders must be filled in order: source, target, reason. Passing only two
            // arguments makes string.Format throw FormatException on {2}.
            get {
                // With "a.txt", "b.txt" and "disk full", the result is: Failed to copy 'a.txt' to
                // 'b.txt', reason: disk full. Swapping the first two arguments swaps the paths in
                // the message without any error.
                return ResourceManager.GetString("COMMENT_209", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à  //bpm error 2 .
        /// </summary>
        internal static string COMMENT_21 {
            get {
                // The sample begins with a space. GetString returns it untrimmed, so the leading
                // space appears wherever the text is shown or concatenated.
                return ResourceManager.GetString("COMMENT_21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete updated user rights, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_210 {
            get {
                return ResourceManager.GetString("COMMENT_210", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save updated user rights, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_211 {
            get {
                return ResourceManager.GetString("COMMENT_211", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new dashboard, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_212 {
            get {
                return ResourceManager.GetString("COMMENT_212", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new program, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_213 {
            get {
                return ResourceManager.GetString("COMMENT_213", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new letter, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_214 {
            get {
                return ResourceManager.GetString("COMMENT_214", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new asset, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_215 {
            get {
                return ResourceManager.GetString("COMMENT_215", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new family tool, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_216 {
            get {
                return ResourceManager.GetString("COMMENT_216", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new line alert, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_217 {
            get {
                return ResourceManager.GetString("COMMENT_217", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new formation, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_218 {
            get {
                return ResourceManager.GetString("COMMENT_218", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new operator, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_219 {
            get {
                return ResourceManager.GetString("COMMENT_219", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error 3 .
        /// </summary>
        internal static string COMMENT_22 {
            get {
                return ResourceManager.GetString("COMMENT_22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new calendar day, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_220 {
            get {
                return ResourceManager.GetString("COMMENT_220", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new calendar, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_221 {
            get {
                return ResourceManager.GetString("COMMENT_221", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_222 {
            get {
                return ResourceManager.GetString("COMMENT_222", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new maintenance activity, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_223 {
            get {
                return ResourceManager.GetString("COMMENT_223", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_224 {
            get {
                return ResourceManager.GetString("COMMENT_224", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new maintenance definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_225 {
            get {
                return ResourceManager.GetString("COMMENT_225", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new type of material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_226 {
            get {
                return ResourceManager.GetString("COMMENT_226", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new superior reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_227 {
            get {
                return ResourceManager.GetString("COMMENT_227", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save the new parameters, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_228 {
            get {
                return ResourceManager.GetString("COMMENT_228", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the calendar, please ask to your administrator.
        ///.
        /// </summary>
        internal static string COMMENT_229 {
            get {
                // The sample ends with a line break before the full stop, so the returned value
                // can carry a trailing newline. Trim it when joining it into a single line.
                return ResourceManager.GetString("COMMENT_229", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à /bpm error 81 .
        /// </summary>
        internal static string COMMENT_23 {
            get {
                // This carries a single leading slash where COMMENT_2 and COMMENT_22 carry two.
                // The slashes are literal and are returned as stored.
                return ResourceManager.GetString("COMMENT_23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_230 {
            get {
                return ResourceManager.GetString("COMMENT_230", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_231 {
            get {
                return ResourceManager.GetString("COMMENT_231", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_232 {
            get {
                return ResourceManager.GetString("COMMENT_232", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_233 {
            get {
                return ResourceManager.GetString("COMMENT_233", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the line, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_234 {
            get {
                return ResourceManager.GetString("COMMENT_234", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the treatment unit, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_235 {
            get {
                return ResourceManager.GetString("COMMENT_235", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the formation, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_236 {
            get {
                return ResourceManager.GetString("COMMENT_236", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the operator, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_237 {
            get {
                return ResourceManager.GetString("COMMENT_237", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the alert, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_238 {
            get {
                return ResourceManager.GetString("COMMENT_238", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the calendar day, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_239 {
            get {
                return ResourceManager.GetString("COMMENT_239", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error 82.
        /// </summary>
        internal static string COMMENT_24 {
            get {
                return ResourceManager.GetString("COMMENT_24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the maintenance activity, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_240 {
            get {
                return ResourceManager.GetString("COMMENT_240", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the alert manager, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_241 {
            get {
                return ResourceManager.GetString("COMMENT_241", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_242 {
            get {
                return ResourceManager.GetString("COMMENT_242", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the type of material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_243 {
            get {
                return ResourceManager.GetString("COMMENT_243", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the maintenance definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_244 {
            get {
                return ResourceManager.GetString("COMMENT_244", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the superior reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_245 {
            get {
                return ResourceManager.GetString("COMMENT_245", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to delete the letter, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_246 {
            get {
                return ResourceManager.GetString("COMMENT_246", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Could not download file list.
        /// </summary>
        internal static string COMMENT_247 {
            get {
                return ResourceManager.GetString("COMMENT_247", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new maintenance definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_248 {
            get {
                return ResourceManager.GetString("COMMENT_248", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new maintenance activity, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_249 {
            get {
                return ResourceManager.GetString("COMMENT_249", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à /bpm error 83.
        /// </summary>
        internal static string COMMENT_25 {
            get {
                // COMMENT_269 carries the same error number 83, with a different number of leading
                // slashes. The key, not the number, tells the two apart.
                return ResourceManager.GetString("COMMENT_25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new machinechoice, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_250 {
            get {
                return ResourceManager.GetString("COMMENT_250", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new material, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_251 {
            get {
                return ResourceManager.GetString("COMMENT_251", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new letter, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_252 {
            get {
                return ResourceManager.GetString("COMMENT_252", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new line alert, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_253 {
            get {
                return ResourceManager.GetString("COMMENT_253", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new formation, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_254 {
            get {
                return ResourceManager.GetString("COMMENT_254", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new operator, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_255 {
            get {
                return ResourceManager.GetString("COMMENT_255", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new line, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_256 {
            get {
                return ResourceManager.GetString("COMMENT_256", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new calendar day, please ask to your administrator.
        ///.
        /// </summary>
        internal static string COMMENT_257 {
            get {
                // As with COMMENT_229, the sample ends with a line break. A single-line display
                // shows that break unless the value is trimmed.
                return ResourceManager.GetString("COMMENT_257", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new project, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_258 {
            get {
                return ResourceManager.GetString("COMMENT_258", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the new advance, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_259 {
            get {
                return ResourceManager.GetString("COMMENT_259", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à /bpm error 91.
        /// </summary>
        internal static string COMMENT_26 {
            get {
                // COMMENT_292 shows the same number 91, so that number alone does not identify
                // this key.
                return ResourceManager.GetString("COMMENT_26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the needed tools, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_260 {
            get {
                return ResourceManager.GetString("COMMENT_260", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the project types, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_261 {
            get {
                return ResourceManager.GetString("COMMENT_261", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the Needed mldmaterial, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_262 {
            get {
                return ResourceManager.GetString("COMMENT_262", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the supplier, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_263 {
            get {
                return ResourceManager.GetString("COMMENT_263", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the UTO, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_264 {
            get {
                return ResourceManager.GetString("COMMENT_264", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the needed machine, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_265 {
            get {
                return ResourceManager.GetString("COMMENT_265", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the families, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_266 {
            get {
                return ResourceManager.GetString("COMMENT_266", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the dashboard, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_267 {
            get {
                return ResourceManager.GetString("COMMENT_267", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the programs, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_268 {
            get {
                return ResourceManager.GetString("COMMENT_268", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error 83.
        /// </summary>
        internal static string COMMENT_269 {
            get {
                // This shares error number 83 with COMMENT_25. A user reporting "error 83" could
                // have seen either text.
                return ResourceManager.GetString("COMMENT_269", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error 84 .
        /// </summary>
        internal static string COMMENT_27 {
            get {
                return ResourceManager.GetString("COMMENT_27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the letters, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_270 {
            get {
                return ResourceManager.GetString("COMMENT_270", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the assets, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_271 {
            get {
                return ResourceManager.GetString("COMMENT_271", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the equipments, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_272 {
            get {
                return ResourceManager.GetString("COMMENT_272", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the alerts, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_273 {
            get {
                return ResourceManager.GetString("COMMENT_273", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the reports, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_274 {
            get {
                return ResourceManager.GetString("COMMENT_274", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the maintenance activities, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_275 {
            get {
                return ResourceManager.GetString("COMMENT_275", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the Needed mldmaterial, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_276 {
            get {
                return ResourceManager.GetString("COMMENT_276", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the maintenance definition, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_277 {
            get {
                return ResourceManager.GetString("COMMENT_277", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the needed type, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_278 {
            get {
                return ResourceManager.GetString("COMMENT_278", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_279 {
            get {
                return ResourceManager.GetString("COMMENT_279", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error 85 .
        /// </summary>
        internal static string COMMENT_28 {
            get {
                return ResourceManager.GetString("COMMENT_28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the needed type, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_280 {
            get {
                return ResourceManager.GetString("COMMENT_280", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the Last year events, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_281 {
            get {
                return ResourceManager.GetString("COMMENT_281", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the weeks events, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_282 {
            get {
                return ResourceManager.GetString("COMMENT_282", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the superior reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_283 {
            get {
                return ResourceManager.GetString("COMMENT_283", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the part menu, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_284 {
            get {
                return ResourceManager.GetString("COMMENT_284", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the recent Projects, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_285 {
            get {
                return ResourceManager.GetString("COMMENT_285", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the trend, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_286 {
            get {
                return ResourceManager.GetString("COMMENT_286", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The projects tasks could not be loaded, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_287 {
            get {
                return ResourceManager.GetString("COMMENT_287", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à The projects ongoing process could not be loaded, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_288 {
            get {
                return ResourceManager.GetString("COMMENT_288", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the alerts, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_289 {
            get {
                return ResourceManager.GetString("COMMENT_289", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error .
        /// </summary>
        internal static string COMMENT_29 {
            get {
                return ResourceManager.GetString("COMMENT_29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the alert manager, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_290 {
            get {
                return ResourceManager.GetString("COMMENT_290", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the superior reasons, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_291 {
            get {
                return ResourceManager.GetString("COMMENT_291", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error 91.
        /// </summary>
        internal static string COMMENT_292 {
            get {
                // This repeats error number 91 from COMMENT_26 under a separate key. Each entry is
                // translated on its own.
                return ResourceManager.GetString("COMMENT_292", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load the needed tools, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_293 {
            get {
                return ResourceManager.GetString("COMMENT_293", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error 94 .
        /// </summary>
        internal static string COMMENT_294 {
            get {
                return ResourceManager.GetString("COMMENT_294", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Missed the automated Task: Task for pssm dll.
        /// </summary>
        internal static string COMMENT_295 {
            get {
                return ResourceManager.GetString("COMMENT_295", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load report list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_296 {
            get {
                return ResourceManager.GetString("COMMENT_296", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load ticket list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_297 {
            get {
                return ResourceManager.GetString("COMMENT_297", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Machine list could not be loaded.
        /// </summary>
        internal static string COMMENT_298 {
            get {
                return ResourceManager.GetString("COMMENT_298", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Operator list could not be loaded.
        /// </summary>
        internal static string COMMENT_299 {
            get {
                return ResourceManager.GetString("COMMENT_299", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à /bpm error eMail not send, check smtp configuration, if not fix it launch the Exchange verification after having restart DNS if after exchange service too.
        /// </summary>
        internal static string COMMENT_3 {
            get {
                // This is text only: reading it sends no mail and checks no SMTP setting. The
                // instructions in it are addressed to whoever reads the message.
                return ResourceManager.GetString("COMMENT_3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load parameters, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_30 {
            get {
                return ResourceManager.GetString("COMMENT_30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load user actuality list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_300 {
            get {
                return ResourceManager.GetString("COMMENT_300", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save user file list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_301 {
            get {
                return ResourceManager.GetString("COMMENT_301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load user file list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_302 {
            get {
                return ResourceManager.GetString("COMMENT_302", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project file list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_303 {
            get {
                return ResourceManager.GetString("COMMENT_303", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project machine file list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_304 {
            get {
                return ResourceManager.GetString("COMMENT_304", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project unit file list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_305 {
            get {
                return ResourceManager.GetString("COMMENT_305", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project systems file list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_306 {
            get {
                return ResourceManager.GetString("COMMENT_306", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load emergency task list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_307 {
            get {
                return ResourceManager.GetString("COMMENT_307", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load urgent task list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_308 {
            get {
                return ResourceManager.GetString("COMMENT_308", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project ongoing task list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_309 {
            get {
                return ResourceManager.GetString("COMMENT_309", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error eMail not send.
        /// </summary>
        internal static string COMMENT_31 {
            get {
                // This is a shorter form of the COMMENT_3 text under its own key. The two are
                // edited and translated separately.
                return ResourceManager.GetString("COMMENT_31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project task list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_310 {
            get {
                return ResourceManager.GetString("COMMENT_310", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project task file list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_311 {
            get {
                return ResourceManager.GetString("COMMENT_311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project file list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_312 {
            get {
                return ResourceManager.GetString("COMMENT_312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project task file, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_313 {
            get {
                return ResourceManager.GetString("COMMENT_313", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load project file, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_314 {
            get {
                return ResourceManager.GetString("COMMENT_314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load ticket file, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_315 {
            get {
                return ResourceManager.GetString("COMMENT_315", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load ticket file list, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_316 {
            get {
                return ResourceManager.GetString("COMMENT_316", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Emergency (X6) New Task checked but has never been created for Player  {Player.name}.
        /// </summary>
        internal static string COMMENT_317 {
            get {
                // {Player.name} is a named brace, and the two spaces before it are stored text.
                // The X6 in parentheses is literal and takes no argument.
                return ResourceManager.GetString("COMMENT_317", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save file, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_318 {
            get {
                return ResourceManager.GetString("COMMENT_318", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Task duplication error. Task to check is older than 30 days, it seems BPM created a new one for the same purpose.
        /// </summary>
        internal static string COMMENT_319 {
            get {
                // The 30-day figure is written into the text itself and is not a placeholder.
                // Changing it means editing every culture entry of COMMENT_319.
                return ResourceManager.GetString("COMMENT_319", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à //bpm error 92.
        /// </summary>
        internal static string COMMENT_32 {
            get {
                return ResourceManager.GetString("COMMENT_32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to load settings, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_320 {
            get {
                return ResourceManager.GetString("COMMENT_320", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à NA.
        /// </summary>
        internal static string COMMENT_321 {
            get {
                // This is a very short value that another culture entry may translate. Comparing
                // the returned text with the literal "NA" only holds for cultures whose entry
                // keeps those two letters.
                return ResourceManager.GetString("COMMENT_321", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Send email failed, see log file for more information.
        /// </summary>
        internal static string COMMENT_322 {
            get {
                // The text mentions a log file, but reading this property writes nothing to any
                // log.
                return ResourceManager.GetString("COMMENT_322", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to save db row modification.
        /// </summary>
        internal static string COMMENT_323 {
            get {
                return ResourceManager.GetString("COMMENT_323", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to bulk insert into alphakeys file, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_324 {
            get {
                return ResourceManager.GetString("COMMENT_324", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create the file into the alphakeys table, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_325 {
            get {
                return ResourceManager.GetString("COMMENT_325", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to bulk insert into alphalangues file, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_326 {
            get {
                return ResourceManager.GetString("COMMENT_326", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create the file into the alphalangues table, please ask to your administrator.
        /// </summary>
        internal static string COMMENT_327 {
            get {
                return ResourceManager.GetString("COMMENT_327", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Recherche une chaîne localisée semblable à Unable to create new comment, please ask to your administrator.
        ///.
        /// </summary>
        internal static string COMMENT_328 {
            get {
                // This is the third text whose sample ends in a line break. The newline comes back
                // from GetString exactly as stored.
                return ResourceManager.GetString("COMMENT_328", resourceCulture);
            }
        }
    }
}
