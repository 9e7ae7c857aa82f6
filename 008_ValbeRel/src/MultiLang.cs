#pragma warning disable 1591

namespace ValbeRel {
    
    
    internal partial class MultiLang {
        /// <summary>
        /// Holds the manager that every getter in this class reads through. It stays null until the
        /// ResourceManager property first runs and is reused after that, instead of being rebuilt
        /// for each string.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// Culture passed to every GetString call below. While it is null, ResourceManager resolves
        /// each string for the CurrentUICulture of the calling thread and falls back through parent
        /// cultures to the neutral resources, so threads with different UI cultures can get
        /// different text from the same property.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;

        /// <summary>
        /// Creates the manager on first access. The base name "ValbeRel.MultiLang" must match the
        /// embedded .resources name in this class's assembly. If it does not, every GetString call
        /// below throws MissingManifestResourceException instead of returning text.
        /// </summary>
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // ReferenceEquals tests for null without going through any == operator. After the
                // first assignment this branch is skipped and the cached instance is returned.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // typeof(MultiLang).Assembly ties the lookup to the assembly that defines this
                    // class. The manager looks there for the neutral resources and locates
                    // satellite assemblies for other cultures relative to it.
                    resourceMan = new global::System.Resources.ResourceManager("ValbeRel.MultiLang", typeof(MultiLang).Assembly);
                }
                return resourceMan;
            }
        }

        // Inside namespace ValbeRel this class's name hides the namespace MultiLang, so MultiLang.ml.ml_string
        // reaches the string table of that namespace through this nested class.
        internal class ml : global::MultiLang.ml { }


        /// <summary>
        /// First of this run of string properties. Because every getter reads ResourceManager
        /// first, whichever property is touched first pays for creating the shared manager. The key
        /// is what the A call returns for 73903, not the text _390, so renaming the property
        /// affects only its callers.
        /// </summary>
        internal static string _390 {
            get {
                // GetString returns null when the resources load but hold no entry under the
                // computed key. It throws MissingManifestResourceException when no resource set
                // can be found for the culture or its neutral fallback. Callers of any property
                // here meet these same two outcomes.
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73903), resourceCulture);
            }
        }
        
        /// <summary>
        /// Passes 73912, nine above _390's 73903. The same step of 9 separates each pair of
        /// neighbours within a run of three-digit names such as _390 through _399.
        /// </summary>
        internal static string _391 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73912), resourceCulture);
            }
        }
        
        internal static string _392 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73921), resourceCulture);
            }
        }
        
        /// <summary>
        /// The constant 73930 is fixed at compile time, so the same key argument is used on every
        /// read. Only the culture and the resources present decide the text returned.
        /// </summary>
        internal static string _393 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73930), resourceCulture);
            }
        }
        
        internal static string _394 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73939), resourceCulture);
            }
        }
        
        /// <summary>
        /// The property holds no value of its own. Each read of _395 calls the A method with 73948
        /// and then GetString again, so reading it in a loop repeats both calls every time.
        /// </summary>
        internal static string _395 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73948), resourceCulture);
            }
        }
        
        internal static string _396 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73957), resourceCulture);
            }
        }
        
        /// <summary>
        /// Static and getter-only, so it is read as MultiLang._397 without an instance, and any
        /// assignment to it fails to compile.
        /// </summary>
        internal static string _397 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73966), resourceCulture);
            }
        }
        
        internal static string _398 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73975), resourceCulture);
            }
        }
        
        /// <summary>
        /// Last of the _39x names. Its 73984 is followed by _4's 73993, still 9 higher, because the
        /// properties are laid out in text order, where _4 sorts after _399 and before _40.
        /// </summary>
        internal static string _399 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73984), resourceCulture);
            }
        }
        
        /// <summary>
        /// A one-digit name placed between _399 and _40. Properties here are ordered as strings,
        /// not by numeric value, and the constants rise along that order, so _4 takes 73993,
        /// between its neighbours 73984 and 73998.
        /// </summary>
        internal static string _4 {
            get {
                // The digits in the name play no part in the call. _4 and _40 are told apart only
                // by their constants, 73993 and 73998.
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73993), resourceCulture);
            }
        }
        
        /// <summary>
        /// The gap before this property is 5 (73993 to 73998), not 9. Gaps of 5 follow the
        /// one-digit names _4 and _5, and the arguments still rise with every property.
        /// </summary>
        internal static string _40 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(73998), resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the _400 to _409 run. The step from _40's 73998 to 74005 is 7, the size seen after
        /// every two-digit name in this class; for example, _41's 74095 is followed by _410's
        /// 74102.
        /// </summary>
        internal static string _400 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74005), resourceCulture);
            }
        }
        
        /// <summary>
        /// At 74014, nine above _400. With resourceCulture left null, two threads reading _401
        /// under different UI cultures can receive different strings, since each GetString call
        /// resolves the culture of the thread making it.
        /// </summary>
        internal static string _401 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74014), resourceCulture);
            }
        }
        
        internal static string _402 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74023), resourceCulture);
            }
        }
        
        internal static string _403 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74032), resourceCulture);
            }
        }
        
        /// <summary>
        /// C# evaluates the receiver first. ResourceManager is created if needed before the A
        /// method is called with 74041, and resourceCulture is read after that call; GetString runs
        /// last with both values.
        /// </summary>
        internal static string _404 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74041), resourceCulture);
            }
        }
        
        internal static string _405 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74050), resourceCulture);
            }
        }
        
        internal static string _406 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74059), resourceCulture);
            }
        }
        
        internal static string _407 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74068), resourceCulture);
            }
        }
        
        internal static string _408 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74077), resourceCulture);
            }
        }
        
        /// <summary>
        /// Closes the _40x run at 74086. _41 follows with 74095, nine higher, just as _4 followed
        /// _399.
        /// </summary>
        internal static string _409 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74086), resourceCulture);
            }
        }
        
        /// <summary>
        /// Two-digit names such as _41 sit after the whole _40x run and before _410, matching text
        /// order. The gap from 74095 up to _410's 74102 is 7.
        /// </summary>
        internal static string _41 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74095), resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the _41x run at 74102. If the current culture's resources have no entry for this
        /// key, ResourceManager falls back to the parent and neutral resources before the result
        /// becomes null.
        /// </summary>
        internal static string _410 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74102), resourceCulture);
            }
        }
        
        internal static string _411 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74111), resourceCulture);
            }
        }
        
        internal static string _412 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74120), resourceCulture);
            }
        }
        
        internal static string _413 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74129), resourceCulture);
            }
        }
        
        internal static string _414 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74138), resourceCulture);
            }
        }
        
        internal static string _415 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74147), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74156 is _415's 74147 plus 9. The next three properties, _417 to _419, continue with
        /// 74165, 74174 and 74183.
        /// </summary>
        internal static string _416 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74156), resourceCulture);
            }
        }
        
        internal static string _417 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74165), resourceCulture);
            }
        }
        
        internal static string _418 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74174), resourceCulture);
            }
        }
        
        internal static string _419 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74183), resourceCulture);
            }
        }
        
        /// <summary>
        /// Two-digit entry at 74192, between _419 (74183) and _420 (74199). The gaps on either side
        /// are 9 and 7.
        /// </summary>
        internal static string _42 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74192), resourceCulture);
            }
        }
        
        /// <summary>
        /// First of the _42x run. It reads resourceCulture on each call rather than capturing it,
        /// so a culture stored in that field later takes effect on the next read without rebuilding
        /// the manager.
        /// </summary>
        internal static string _420 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74199), resourceCulture);
            }
        }
        
        internal static string _421 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74208), resourceCulture);
            }
        }
        
        internal static string _422 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74217), resourceCulture);
            }
        }
        
        internal static string _423 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74226), resourceCulture);
            }
        }
        
        /// <summary>
        /// Returns exactly what GetString gives. No trimming, formatting or null substitution is
        /// applied, so an empty or null result reaches the caller unchanged.
        /// </summary>
        internal static string _424 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74235), resourceCulture);
            }
        }
        
        internal static string _425 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74244), resourceCulture);
            }
        }
        
        internal static string _426 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74253), resourceCulture);
            }
        }
        
        internal static string _427 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74262), resourceCulture);
            }
        }
        
        internal static string _428 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74271), resourceCulture);
            }
        }
        
        internal static string _429 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74280), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74289 sits 9 above _429's 74280 and 7 below _430's 74296. Like _40 through _42, this
        /// two-digit name comes just before its own three-digit run.
        /// </summary>
        internal static string _43 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74289), resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the _43x run at 74296. The following nine constants step by 9 up to 74377 for
        /// _439.
        /// </summary>
        internal static string _430 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74296), resourceCulture);
            }
        }
        
        internal static string _431 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74305), resourceCulture);
            }
        }
        
        internal static string _432 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74314), resourceCulture);
            }
        }
        
        internal static string _433 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74323), resourceCulture);
            }
        }
        
        internal static string _434 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74332), resourceCulture);
            }
        }
        
        /// <summary>
        /// Shares the single manager with every other property. If the base resources cannot be
        /// found, the resulting MissingManifestResourceException comes from this getter and from
        /// all the others alike, not from one property only.
        /// </summary>
        internal static string _435 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74341), resourceCulture);
            }
        }
        
        internal static string _436 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74350), resourceCulture);
            }
        }
        
        internal static string _437 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74359), resourceCulture);
            }
        }
        
        internal static string _438 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74368), resourceCulture);
            }
        }
        
        internal static string _439 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74377), resourceCulture);
            }
        }
        
        /// <summary>
        /// At 74386, nine past _439's 74377. From _44 to _49 the layout repeats: a two-digit name,
        /// a gap of 7, then a run of ten three-digit names at steps of 9.
        /// </summary>
        internal static string _44 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74386), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74393 is 74386 plus 7. This GetString overload takes a CultureInfo, and passing the
        /// field is what lets a value stored in resourceCulture override the thread's UI culture.
        /// </summary>
        internal static string _440 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74393), resourceCulture);
            }
        }
        
        internal static string _441 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74402), resourceCulture);
            }
        }
        
        internal static string _442 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74411), resourceCulture);
            }
        }
        
        internal static string _443 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74420), resourceCulture);
            }
        }
        
        internal static string _444 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74429), resourceCulture);
            }
        }
        
        internal static string _445 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74438), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74447 is reached from _440's 74393 by six steps of 9 (74393 + 54).
        /// </summary>
        internal static string _446 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74447), resourceCulture);
            }
        }
        
        internal static string _447 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74456), resourceCulture);
            }
        }
        
        internal static string _448 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74465), resourceCulture);
            }
        }
        
        internal static string _449 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74474), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74483, nine above _449's 74474; the following _450 starts at 74490.
        /// </summary>
        internal static string _45 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74483), resourceCulture);
            }
        }
        
        /// <summary>
        /// No exception handling surrounds the lookup. Anything that GetString or the A call throws
        /// for 74490 passes straight out to whoever read _450.
        /// </summary>
        internal static string _450 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74490), resourceCulture);
            }
        }
        
        internal static string _451 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74499), resourceCulture);
            }
        }
        
        internal static string _452 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74508), resourceCulture);
            }
        }
        
        internal static string _453 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74517), resourceCulture);
            }
        }
        
        internal static string _454 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74526), resourceCulture);
            }
        }
        
        internal static string _455 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74535), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74544 lies 54 above _450's 74490, six steps of 9, the same offset as _446 in the
        /// previous run.
        /// </summary>
        internal static string _456 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74544), resourceCulture);
            }
        }
        
        internal static string _457 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74553), resourceCulture);
            }
        }
        
        internal static string _458 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74562), resourceCulture);
            }
        }
        
        internal static string _459 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74571), resourceCulture);
            }
        }
        
        /// <summary>
        /// Two-digit name at 74580, after _459's 74571 and before _460's 74587.
        /// </summary>
        internal static string _46 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74580), resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the _46x run at 74587. Callers bind to the name _460 at compile time, but the
        /// text is fetched from the resources at run time. The text can therefore change with the
        /// resource files without callers being recompiled.
        /// </summary>
        internal static string _460 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74587), resourceCulture);
            }
        }
        
        internal static string _461 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74596), resourceCulture);
            }
        }
        
        internal static string _462 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74605), resourceCulture);
            }
        }
        
        internal static string _463 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74614), resourceCulture);
            }
        }
        
        internal static string _464 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74623), resourceCulture);
            }
        }
        
        internal static string _465 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74632), resourceCulture);
            }
        }
        
        internal static string _466 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74641), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74650 is _460's 74587 plus seven steps of 9 (63).
        /// </summary>
        internal static string _467 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74650), resourceCulture);
            }
        }
        
        internal static string _468 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74659), resourceCulture);
            }
        }
        
        internal static string _469 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74668), resourceCulture);
            }
        }
        
        /// <summary>
        /// Sits at 74677 between _469 (74668) and _470 (74684). The 9-then-7 gaps around it match
        /// those around _41 through _46.
        /// </summary>
        internal static string _47 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74677), resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the _47x run, whose ten constants climb from 74684 to 74765.
        /// </summary>
        internal static string _470 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74684), resourceCulture);
            }
        }
        
        internal static string _471 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74693), resourceCulture);
            }
        }
        
        internal static string _472 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74702), resourceCulture);
            }
        }
        
        internal static string _473 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74711), resourceCulture);
            }
        }
        
        internal static string _474 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74720), resourceCulture);
            }
        }
        
        internal static string _475 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74729), resourceCulture);
            }
        }
        
        internal static string _476 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74738), resourceCulture);
            }
        }
        
        internal static string _477 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74747), resourceCulture);
            }
        }
        
        /// <summary>
        /// If neither the culture's resources nor the neutral set has the key computed from 74756,
        /// this returns null. A caller that dereferences the result then fails with
        /// NullReferenceException.
        /// </summary>
        internal static string _478 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74756), resourceCulture);
            }
        }
        
        internal static string _479 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74765), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74774 follows _479's 74765 by 9, and _480 follows at 74781.
        /// </summary>
        internal static string _48 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74774), resourceCulture);
            }
        }
        
        /// <summary>
        /// Both static fields start as null by default. The manager therefore comes into being when
        /// a property like this one is first read, not when the class is loaded.
        /// </summary>
        internal static string _480 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74781), resourceCulture);
            }
        }
        
        internal static string _481 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74790), resourceCulture);
            }
        }
        
        internal static string _482 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74799), resourceCulture);
            }
        }
        
        internal static string _483 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74808), resourceCulture);
            }
        }
        
        internal static string _484 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74817), resourceCulture);
            }
        }
        
        internal static string _485 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74826), resourceCulture);
            }
        }
        
        internal static string _486 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74835), resourceCulture);
            }
        }
        
        internal static string _487 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74844), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74853 is _480's 74781 plus eight steps of 9 (72).
        /// </summary>
        internal static string _488 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74853), resourceCulture);
            }
        }
        
        internal static string _489 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74862), resourceCulture);
            }
        }
        
        /// <summary>
        /// The last two-digit name before _5. Its 74871 is 9 past _489 and 7 short of _490.
        /// </summary>
        internal static string _49 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74871), resourceCulture);
            }
        }
        
        /// <summary>
        /// Starts the _49x run, which ends at 74959 for _499. The next entry, _5, follows at 74968.
        /// </summary>
        internal static string _490 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74878), resourceCulture);
            }
        }
        
        internal static string _491 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74887), resourceCulture);
            }
        }
        
        internal static string _492 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74896), resourceCulture);
            }
        }
        
        internal static string _493 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74905), resourceCulture);
            }
        }
        
        internal static string _494 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74914), resourceCulture);
            }
        }
        
        internal static string _495 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74923), resourceCulture);
            }
        }
        
        internal static string _496 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74932), resourceCulture);
            }
        }
        
        internal static string _497 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74941), resourceCulture);
            }
        }
        
        internal static string _498 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74950), resourceCulture);
            }
        }
        
        /// <summary>
        /// Last three-digit name below 500 in text order. _5 and _50 come after it, because text
        /// order puts those before _500.
        /// </summary>
        internal static string _499 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74959), resourceCulture);
            }
        }
        
        /// <summary>
        /// The second one-digit name, placed like _4. It sits 9 above _499's 74959 at 74968 and is
        /// followed by a gap of 5 to _50's 74973.
        /// </summary>
        internal static string _5 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74968), resourceCulture);
            }
        }
        
        /// <summary>
        /// 74973, then 7 up to 74980 for _500. This is the same 5-then-7 sequence seen at _4, _40
        /// and _400.
        /// </summary>
        internal static string _50 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74973), resourceCulture);
            }
        }
        
        /// <summary>
        /// Opens the _50x run at 74980. Once any property such as _4 or _390 has run, this getter
        /// finds resourceMan already set and skips construction.
        /// </summary>
        internal static string _500 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74980), resourceCulture);
            }
        }
        
        internal static string _501 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74989), resourceCulture);
            }
        }
        
        internal static string _502 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(74998), resourceCulture);
            }
        }
        
        internal static string _503 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75007), resourceCulture);
            }
        }
        
        internal static string _504 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75016), resourceCulture);
            }
        }
        
        internal static string _505 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75025), resourceCulture);
            }
        }
        
        /// <summary>
        /// 75034 is _500's 74980 plus six steps of 9 (54).
        /// </summary>
        internal static string _506 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75034), resourceCulture);
            }
        }
        
        internal static string _507 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75043), resourceCulture);
            }
        }
        
        internal static string _508 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75052), resourceCulture);
            }
        }
        
        internal static string _509 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75061), resourceCulture);
            }
        }
        
        /// <summary>
        /// At 75070 between _509 (75061) and _510 (75077).
        /// </summary>
        internal static string _51 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75070), resourceCulture);
            }
        }
        
        /// <summary>
        /// First of the _51x run, which climbs in steps of 9 to 75158 for _519.
        /// </summary>
        internal static string _510 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75077), resourceCulture);
            }
        }
        
        internal static string _511 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75086), resourceCulture);
            }
        }
        
        internal static string _512 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75095), resourceCulture);
            }
        }
        
        internal static string _513 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75104), resourceCulture);
            }
        }
        
        internal static string _514 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75113), resourceCulture);
            }
        }
        
        internal static string _515 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75122), resourceCulture);
            }
        }
        
        /// <summary>
        /// The key is computed rather than written as a literal, so searching the resources for
        /// "_516" does not show which entry this property reads. The entry is the one named by the
        /// A call's result for 75131.
        /// </summary>
        internal static string _516 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75131), resourceCulture);
            }
        }
        
        internal static string _517 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75140), resourceCulture);
            }
        }
        
        internal static string _518 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75149), resourceCulture);
            }
        }
        
        internal static string _519 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75158), resourceCulture);
            }
        }
        
        /// <summary>
        /// Two-digit entry at 75167, 9 past _519 and 7 before _520.
        /// </summary>
        internal static string _52 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75167), resourceCulture);
            }
        }
        
        /// <summary>
        /// Begins the final run, where only _520 through _525 exist, ending at 75219.
        /// </summary>
        internal static string _520 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75174), resourceCulture);
            }
        }
        
        internal static string _521 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75183), resourceCulture);
            }
        }
        
        internal static string _522 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75192), resourceCulture);
            }
        }
        
        internal static string _523 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75201), resourceCulture);
            }
        }
        
        internal static string _524 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75210), resourceCulture);
            }
        }
        
        internal static string _525 {
            get {
                // As with the other getters, the text follows the culture in force at this call
                // rather than at the first call, and it is null when the key is absent from every
                // resource set searched.
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75219), resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
