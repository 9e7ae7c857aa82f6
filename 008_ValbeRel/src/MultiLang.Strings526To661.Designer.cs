#pragma warning disable 1591

namespace ValbeRel {
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal partial class MultiLang {
        
        internal static string _526 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75228), resourceCulture);
            }
        }
        
        internal static string _527 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75237), resourceCulture);
            }
        }
        
        internal static string _528 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75246), resourceCulture);
            }
        }
        
        internal static string _529 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75255), resourceCulture);
            }
        }
        
        internal static string _53 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75264), resourceCulture);
            }
        }
        
        internal static string _530 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75271), resourceCulture);
            }
        }
        
        internal static string _531 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75280), resourceCulture);
            }
        }
        
        internal static string _532 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75289), resourceCulture);
            }
        }
        
        internal static string _533 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75298), resourceCulture);
            }
        }
        
        internal static string _534 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75307), resourceCulture);
            }
        }
        
        internal static string _535 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75316), resourceCulture);
            }
        }
        
        internal static string _536 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75325), resourceCulture);
            }
        }
        
        internal static string _537 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75334), resourceCulture);
            }
        }
        
        internal static string _538 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75343), resourceCulture);
            }
        }
        
        internal static string _539 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75352), resourceCulture);
            }
        }
        
        internal static string _54 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75361), resourceCulture);
            }
        }
        
        internal static string _540 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75368), resourceCulture);
            }
        }
        
        internal static string _541 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75377), resourceCulture);
            }
        }
        
        internal static string _542 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75386), resourceCulture);
            }
        }
        
        internal static string _543 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75395), resourceCulture);
            }
        }
        
        internal static string _544 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75404), resourceCulture);
            }
        }
        
        internal static string _545 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75413), resourceCulture);
            }
        }
        
        internal static string _546 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75422), resourceCulture);
            }
        }
        
        internal static string _547 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75431), resourceCulture);
            }
        }
        
        internal static string _548 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75440), resourceCulture);
            }
        }
        
        internal static string _549 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75449), resourceCulture);
            }
        }
        
        internal static string _55 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75458), resourceCulture);
            }
        }
        
        internal static string _550 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75465), resourceCulture);
            }
        }
        
        internal static string _551 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75474), resourceCulture);
            }
        }
        
        internal static string _552 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75483), resourceCulture);
            }
        }
        
        internal static string _553 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75492), resourceCulture);
            }
        }
        
        internal static string _554 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75501), resourceCulture);
            }
        }
        
        internal static string _555 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75510), resourceCulture);
            }
        }
        
        internal static string _556 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75519), resourceCulture);
            }
        }
        
        internal static string _557 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75528), resourceCulture);
            }
        }
        
        internal static string _558 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75537), resourceCulture);
            }
        }
        
        internal static string _559 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75546), resourceCulture);
            }
        }
        
        internal static string _56 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75555), resourceCulture);
            }
        }
        
        internal static string _560 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75562), resourceCulture);
            }
        }
        
        internal static string _561 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75571), resourceCulture);
            }
        }
        
        internal static string _562 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75580), resourceCulture);
            }
        }
        
        internal static string _563 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75589), resourceCulture);
            }
        }
        
        internal static string _564 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75598), resourceCulture);
            }
        }
        
        internal static string _565 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75607), resourceCulture);
            }
        }
        
        internal static string _566 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75616), resourceCulture);
            }
        }
        
        internal static string _567 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75625), resourceCulture);
            }
        }
        
        internal static string _568 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75634), resourceCulture);
            }
        }
        
        internal static string _569 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75643), resourceCulture);
            }
        }
        
        internal static string _57 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75652), resourceCulture);
            }
        }
        
        internal static string _570 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75659), resourceCulture);
            }
        }
        
        internal static string _571 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75668), resourceCulture);
            }
        }
        
        internal static string _572 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75677), resourceCulture);
            }
        }
        
        internal static string _573 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75686), resourceCulture);
            }
        }
        
        internal static string _574 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75695), resourceCulture);
            }
        }
        
        internal static string _575 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75704), resourceCulture);
            }
        }
        
        internal static string _576 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75713), resourceCulture);
            }
        }
        
        internal static string _577 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75722), resourceCulture);
            }
        }
        
        internal static string _578 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75731), resourceCulture);
            }
        }
        
        internal static string _579 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75740), resourceCulture);
            }
        }
        
        internal static string _58 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75749), resourceCulture);
            }
        }
        
        internal static string _580 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75756), resourceCulture);
            }
        }
        
        internal static string _581 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75765), resourceCulture);
            }
        }
        
        internal static string _582 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75774), resourceCulture);
            }
        }
        
        internal static string _583 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75783), resourceCulture);
            }
        }
        
        internal static string _584 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75792), resourceCulture);
            }
        }
        
        internal static string _585 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75801), resourceCulture);
            }
        }
        
        internal static string _586 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75810), resourceCulture);
            }
        }
        
        internal static string _587 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75819), resourceCulture);
            }
        }
        
        internal static string _588 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75828), resourceCulture);
            }
        }
        
        internal static string _589 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75837), resourceCulture);
            }
        }
        
        internal static string _59 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75846), resourceCulture);
            }
        }
        
        internal static string _590 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75853), resourceCulture);
            }
        }
        
        internal static string _591 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75862), resourceCulture);
            }
        }
        
        internal static string _592 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75871), resourceCulture);
            }
        }
        
        internal static string _593 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75880), resourceCulture);
            }
        }
        
        internal static string _594 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75889), resourceCulture);
            }
        }
        
        internal static string _595 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75898), resourceCulture);
            }
        }
        
        internal static string _596 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75907), resourceCulture);
            }
        }
        
        internal static string _597 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75916), resourceCulture);
            }
        }
        
        internal static string _598 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75925), resourceCulture);
            }
        }
        
        internal static string _599 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75934), resourceCulture);
            }
        }
        
        internal static string _6 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75943), resourceCulture);
            }
        }
        
        internal static string _60 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75948), resourceCulture);
            }
        }
        
        internal static string _600 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75955), resourceCulture);
            }
        }
        
        internal static string _601 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75964), resourceCulture);
            }
        }
        
        internal static string _602 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75973), resourceCulture);
            }
        }
        
        internal static string _603 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75982), resourceCulture);
            }
        }
        
        internal static string _604 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(75991), resourceCulture);
            }
        }
        
        internal static string _605 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76000), resourceCulture);
            }
        }
        
        internal static string _606 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76009), resourceCulture);
            }
        }
        
        internal static string _607 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76018), resourceCulture);
            }
        }
        
        internal static string _608 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76027), resourceCulture);
            }
        }
        
        internal static string _609 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76036), resourceCulture);
            }
        }
        
        internal static string _61 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76045), resourceCulture);
            }
        }
        
        internal static string _610 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76052), resourceCulture);
            }
        }
        
        internal static string _611 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76061), resourceCulture);
            }
        }
        
        internal static string _612 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76070), resourceCulture);
            }
        }
        
        internal static string _613 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76079), resourceCulture);
            }
        }
        
        internal static string _614 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76088), resourceCulture);
            }
        }
        
        internal static string _615 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76097), resourceCulture);
            }
        }
        
        internal static string _616 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76106), resourceCulture);
            }
        }
        
        internal static string _617 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76115), resourceCulture);
            }
        }
        
        internal static string _618 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76124), resourceCulture);
            }
        }
        
        internal static string _619 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76133), resourceCulture);
            }
        }
        
        internal static string _62 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76142), resourceCulture);
            }
        }
        
        internal static string _620 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76149), resourceCulture);
            }
        }
        
        internal static string _621 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76158), resourceCulture);
            }
        }
        
        internal static string _622 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76167), resourceCulture);
            }
        }
        
        internal static string _623 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76176), resourceCulture);
            }
        }
        
        internal static string _624 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76185), resourceCulture);
            }
        }
        
        internal static string _625 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76194), resourceCulture);
            }
        }
        
        internal static string _626 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76203), resourceCulture);
            }
        }
        
        internal static string _627 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76212), resourceCulture);
            }
        }
        
        internal static string _628 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76221), resourceCulture);
            }
        }
        
        internal static string _629 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76230), resourceCulture);
            }
        }
        
        internal static string _63 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76239), resourceCulture);
            }
        }
        
        internal static string _630 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76246), resourceCulture);
            }
        }
        
        internal static string _631 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76255), resourceCulture);
            }
        }
        
        internal static string _632 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76264), resourceCulture);
            }
        }
        
        internal static string _633 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76273), resourceCulture);
            }
        }
        
        internal static string _634 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76282), resourceCulture);
            }
        }
        
        internal static string _635 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76291), resourceCulture);
            }
        }
        
        internal static string _636 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76300), resourceCulture);
            }
        }
        
        internal static string _637 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76309), resourceCulture);
            }
        }
        
        internal static string _638 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76318), resourceCulture);
            }
        }
        
        internal static string _639 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76327), resourceCulture);
            }
        }
        
        internal static string _64 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76336), resourceCulture);
            }
        }
        
        internal static string _640 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76343), resourceCulture);
            }
        }
        
        internal static string _641 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76352), resourceCulture);
            }
        }
        
        internal static string _642 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76361), resourceCulture);
            }
        }
        
        internal static string _643 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76370), resourceCulture);
            }
        }
        
        internal static string _644 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76379), resourceCulture);
            }
        }
        
        internal static string _645 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76388), resourceCulture);
            }
        }
        
        internal static string _646 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76397), resourceCulture);
            }
        }
        
        internal static string _647 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76406), resourceCulture);
            }
        }
        
        internal static string _648 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76415), resourceCulture);
            }
        }
        
        internal static string _649 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76424), resourceCulture);
            }
        }
        
        internal static string _65 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76433), resourceCulture);
            }
        }
        
        internal static string _650 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76440), resourceCulture);
            }
        }
        
        internal static string _651 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76449), resourceCulture);
            }
        }
        
        internal static string _652 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76458), resourceCulture);
            }
        }
        
        internal static string _653 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76467), resourceCulture);
            }
        }
        
        internal static string _654 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76476), resourceCulture);
            }
        }
        
        internal static string _655 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76485), resourceCulture);
            }
        }
        
        internal static string _656 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76494), resourceCulture);
            }
        }
        
        internal static string _657 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76503), resourceCulture);
            }
        }
        
        internal static string _658 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76512), resourceCulture);
            }
        }
        
        internal static string _659 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76521), resourceCulture);
            }
        }
        
        internal static string _66 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76530), resourceCulture);
            }
        }
        
        internal static string _660 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76537), resourceCulture);
            }
        }
        
        internal static string _661 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(76546), resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
