namespace ValbeRel {
    internal partial class MultiLang {
        
        internal static string _799 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77884), resourceCulture);
            }
        }
        
        internal static string _8 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77893), resourceCulture);
            }
        }
        
        internal static string _80 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77898), resourceCulture);
            }
        }
        
        internal static string _800 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77905), resourceCulture);
            }
        }
        
        internal static string _801 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77914), resourceCulture);
            }
        }
        
        internal static string _802 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77923), resourceCulture);
            }
        }
        
        internal static string _803 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77932), resourceCulture);
            }
        }
        
        internal static string _804 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77941), resourceCulture);
            }
        }
        
        internal static string _805 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77950), resourceCulture);
            }
        }
        
        internal static string _806 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77959), resourceCulture);
            }
        }
        
        internal static string _807 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77968), resourceCulture);
            }
        }
        
        internal static string _808 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77977), resourceCulture);
            }
        }
        
        internal static string _809 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77986), resourceCulture);
            }
        }
        
        internal static string _81 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(77995), resourceCulture);
            }
        }
        
        internal static string _810 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78002), resourceCulture);
            }
        }
        
        internal static string _811 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78011), resourceCulture);
            }
        }
        
        internal static string _812 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78020), resourceCulture);
            }
        }
        
        internal static string _813 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78029), resourceCulture);
            }
        }
        
        internal static string _814 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78038), resourceCulture);
            }
        }
        
        internal static string _815 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78047), resourceCulture);
            }
        }
        
        internal static string _816 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78056), resourceCulture);
            }
        }
        
        internal static string _817 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78065), resourceCulture);
            }
        }
        
        internal static string _818 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78074), resourceCulture);
            }
        }
        
        internal static string _819 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78083), resourceCulture);
            }
        }
        
        internal static string _82 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78092), resourceCulture);
            }
        }
        
        internal static string _820 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78099), resourceCulture);
            }
        }
        
        internal static string _821 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78108), resourceCulture);
            }
        }
        
        internal static string _822 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78117), resourceCulture);
            }
        }
        
        internal static string _823 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78126), resourceCulture);
            }
        }
        
        internal static string _824 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78135), resourceCulture);
            }
        }
        
        internal static string _825 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78144), resourceCulture);
            }
        }
        
        internal static string _826 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78153), resourceCulture);
            }
        }
        
        internal static string _827 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78162), resourceCulture);
            }
        }
        
        internal static string _828 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78171), resourceCulture);
            }
        }
        
        internal static string _829 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78180), resourceCulture);
            }
        }
        
        internal static string _83 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78189), resourceCulture);
            }
        }
        
        internal static string _830 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78196), resourceCulture);
            }
        }
        
        internal static string _831 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78205), resourceCulture);
            }
        }
        
        internal static string _832 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78214), resourceCulture);
            }
        }
        
        internal static string _833 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78223), resourceCulture);
            }
        }
        
        internal static string _834 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78232), resourceCulture);
            }
        }
        
        internal static string _835 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78241), resourceCulture);
            }
        }
        
        internal static string _836 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78250), resourceCulture);
            }
        }
        
        internal static string _837 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78259), resourceCulture);
            }
        }
        
        internal static string _838 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78268), resourceCulture);
            }
        }
        
        internal static string _839 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78277), resourceCulture);
            }
        }
        
        internal static string _84 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78286), resourceCulture);
            }
        }
        
        internal static string _840 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78293), resourceCulture);
            }
        }
        
        internal static string _841 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78302), resourceCulture);
            }
        }
        
        internal static string _842 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78311), resourceCulture);
            }
        }
        
        internal static string _843 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78320), resourceCulture);
            }
        }
        
        internal static string _844 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78329), resourceCulture);
            }
        }
        
        internal static string _845 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78338), resourceCulture);
            }
        }
        
        internal static string _846 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78347), resourceCulture);
            }
        }
        
        internal static string _847 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78356), resourceCulture);
            }
        }
        
        internal static string _848 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78365), resourceCulture);
            }
        }
        
        internal static string _849 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78374), resourceCulture);
            }
        }
        
        internal static string _85 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78383), resourceCulture);
            }
        }
        
        internal static string _850 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78390), resourceCulture);
            }
        }
        
        internal static string _851 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78399), resourceCulture);
            }
        }
        
        internal static string _852 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78408), resourceCulture);
            }
        }
        
        internal static string _853 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78417), resourceCulture);
            }
        }
        
        internal static string _854 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78426), resourceCulture);
            }
        }
        
        internal static string _855 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78435), resourceCulture);
            }
        }
        
        internal static string _856 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78444), resourceCulture);
            }
        }
        
        internal static string _857 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78453), resourceCulture);
            }
        }
        
        internal static string _858 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78462), resourceCulture);
            }
        }
        
        internal static string _859 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78471), resourceCulture);
            }
        }
        
        internal static string _86 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78480), resourceCulture);
            }
        }
        
        internal static string _860 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78487), resourceCulture);
            }
        }
        
        internal static string _861 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78496), resourceCulture);
            }
        }
        
        internal static string _862 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78505), resourceCulture);
            }
        }
        
        internal static string _863 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78514), resourceCulture);
            }
        }
        
        internal static string _864 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78523), resourceCulture);
            }
        }
        
        internal static string _865 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78532), resourceCulture);
            }
        }
        
        internal static string _866 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78541), resourceCulture);
            }
        }
        
        internal static string _867 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78550), resourceCulture);
            }
        }
        
        internal static string _868 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78559), resourceCulture);
            }
        }
        
        internal static string _869 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78568), resourceCulture);
            }
        }
        
        internal static string _87 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78577), resourceCulture);
            }
        }
        
        internal static string _870 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78584), resourceCulture);
            }
        }
        
        internal static string _871 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78593), resourceCulture);
            }
        }
        
        internal static string _872 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78602), resourceCulture);
            }
        }
        
        internal static string _873 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78611), resourceCulture);
            }
        }
        
        internal static string _874 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78620), resourceCulture);
            }
        }
        
        internal static string _875 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78629), resourceCulture);
            }
        }
        
        internal static string _876 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78638), resourceCulture);
            }
        }
        
        internal static string _877 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78647), resourceCulture);
            }
        }
        
        internal static string _878 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78656), resourceCulture);
            }
        }
        
        internal static string _879 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78665), resourceCulture);
            }
        }
        
        internal static string _88 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78674), resourceCulture);
            }
        }
        
        internal static string _880 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78681), resourceCulture);
            }
        }
        
        internal static string _881 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78690), resourceCulture);
            }
        }
        
        internal static string _882 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78699), resourceCulture);
            }
        }
        
        internal static string _883 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78708), resourceCulture);
            }
        }
        
        internal static string _884 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78717), resourceCulture);
            }
        }
        
        internal static string _885 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78726), resourceCulture);
            }
        }
        
        internal static string _886 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78735), resourceCulture);
            }
        }
        
        internal static string _887 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78744), resourceCulture);
            }
        }
        
        internal static string _888 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78753), resourceCulture);
            }
        }
        
        internal static string _889 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78762), resourceCulture);
            }
        }
        
        internal static string _89 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78771), resourceCulture);
            }
        }
        
        internal static string _890 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78778), resourceCulture);
            }
        }
        
        internal static string _891 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78787), resourceCulture);
            }
        }
        
        internal static string _892 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78796), resourceCulture);
            }
        }
        
        internal static string _893 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78805), resourceCulture);
            }
        }
        
        internal static string _894 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78814), resourceCulture);
            }
        }
        
        internal static string _895 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78823), resourceCulture);
            }
        }
        
        internal static string _896 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78832), resourceCulture);
            }
        }
        
        internal static string _897 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78841), resourceCulture);
            }
        }
        
        internal static string _898 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78850), resourceCulture);
            }
        }
        
        internal static string _899 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78859), resourceCulture);
            }
        }
        
        internal static string _9 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78868), resourceCulture);
            }
        }
        
        internal static string _90 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78873), resourceCulture);
            }
        }
        
        internal static string _900 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78880), resourceCulture);
            }
        }
        
        internal static string _901 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78889), resourceCulture);
            }
        }
        
        internal static string _902 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78898), resourceCulture);
            }
        }
        
        internal static string _903 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78907), resourceCulture);
            }
        }
        
        internal static string _904 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78916), resourceCulture);
            }
        }
        
        internal static string _905 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78925), resourceCulture);
            }
        }
        
        internal static string _906 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78934), resourceCulture);
            }
        }
        
        internal static string _907 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78943), resourceCulture);
            }
        }
        
        internal static string _908 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78952), resourceCulture);
            }
        }
        
        internal static string _909 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78961), resourceCulture);
            }
        }
        
        internal static string _91 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78970), resourceCulture);
            }
        }
        
        internal static string _910 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78977), resourceCulture);
            }
        }
        
        internal static string _911 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78986), resourceCulture);
            }
        }
        
        internal static string _912 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(78995), resourceCulture);
            }
        }
        
        internal static string _913 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79004), resourceCulture);
            }
        }
        
        internal static string _914 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79013), resourceCulture);
            }
        }
        
        internal static string _915 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79022), resourceCulture);
            }
        }
        
        internal static string _916 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79031), resourceCulture);
            }
        }
        
        internal static string _917 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79040), resourceCulture);
            }
        }
        
        internal static string _918 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79049), resourceCulture);
            }
        }
        
        internal static string _919 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79058), resourceCulture);
            }
        }
        
        internal static string _92 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79067), resourceCulture);
            }
        }
        
        internal static string _920 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79074), resourceCulture);
            }
        }
        
        internal static string _921 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79083), resourceCulture);
            }
        }
        
        internal static string _922 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79092), resourceCulture);
            }
        }
        
        internal static string _923 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79101), resourceCulture);
            }
        }
        
        internal static string _924 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79110), resourceCulture);
            }
        }
        
        internal static string _925 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79119), resourceCulture);
            }
        }
        
        internal static string _926 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79128), resourceCulture);
            }
        }
        
        internal static string _927 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79137), resourceCulture);
            }
        }
        
        internal static string _928 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79146), resourceCulture);
            }
        }
        
        internal static string _929 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79155), resourceCulture);
            }
        }
        
        internal static string _93 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79164), resourceCulture);
            }
        }
        
        internal static string _930 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79171), resourceCulture);
            }
        }
        
        internal static string _931 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79180), resourceCulture);
            }
        }
        
        internal static string _932 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79189), resourceCulture);
            }
        }
        
        internal static string _933 {
            get {
                return ResourceManager.GetString(A.cd0d2d23d894342294439122e0e59a898.c9f12a23ef3d2339b183668b533049eec(79198), resourceCulture);
            }
        }
    }
}
