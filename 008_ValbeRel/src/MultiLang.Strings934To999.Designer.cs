namespace ValbeRel {
    internal partial class MultiLang {
        
        internal static string _934 {
            get {
                return ResourceManager.GetString("①934", resourceCulture);
            }
        }
        
        internal static string _935 {
            get {
                return ResourceManager.GetString("①935", resourceCulture);
            }
        }
        
        internal static string _936 {
            get {
                return ResourceManager.GetString("①936", resourceCulture);
            }
        }
        
        internal static string _937 {
            get {
                return ResourceManager.GetString("①937", resourceCulture);
            }
        }
        
        internal static string _938 {
            get {
                return ResourceManager.GetString("①938", resourceCulture);
            }
        }
        
        internal static string _939 {
            get {
                return ResourceManager.GetString("①939", resourceCulture);
            }
        }
        
        internal static string _94 {
            get {
                return ResourceManager.GetString("①94", resourceCulture);
            }
        }
        
        internal static string _940 {
            get {
                return ResourceManager.GetString("①940", resourceCulture);
            }
        }
        
        internal static string _941 {
            get {
                return ResourceManager.GetString("①941", resourceCulture);
            }
        }
        
        internal static string _942 {
            get {
                return ResourceManager.GetString("①942", resourceCulture);
            }
        }
        
        internal static string _943 {
            get {
                return ResourceManager.GetString("①943", resourceCulture);
            }
        }
        
        internal static string _944 {
            get {
                return ResourceManager.GetString("①944", resourceCulture);
            }
        }
        
        internal static string _945 {
            get {
                return ResourceManager.GetString("①945", resourceCulture);
            }
        }
        
        internal static string _946 {
            get {
                return ResourceManager.GetString("①946", resourceCulture);
            }
        }
        
        internal static string _947 {
            get {
                return ResourceManager.GetString("①947", resourceCulture);
            }
        }
        
        internal static string _948 {
            get {
                return ResourceManager.GetString("①948", resourceCulture);
            }
        }
        
        internal static string _949 {
            get {
                return ResourceManager.GetString("①949", resourceCulture);
            }
        }
        
        internal static string _95 {
            get {
                return ResourceManager.GetString("①95", resourceCulture);
            }
        }
        
        internal static string _950 {
            get {
                return ResourceManager.GetString("①950", resourceCulture);
            }
        }
        
        internal static string _951 {
            get {
                return ResourceManager.GetString("①951", resourceCulture);
            }
        }
        
        internal static string _952 {
            get {
                return ResourceManager.GetString("①952", resourceCulture);
            }
        }
        
        internal static string _953 {
            get {
                return ResourceManager.GetString("①953", resourceCulture);
            }
        }
        
        internal static string _954 {
            get {
                return ResourceManager.GetString("①954", resourceCulture);
            }
        }
        
        internal static string _955 {
            get {
                return ResourceManager.GetString("①955", resourceCulture);
            }
        }
        
        internal static string _956 {
            get {
                return ResourceManager.GetString("①956", resourceCulture);
            }
        }
        
        internal static string _957 {
            get {
                return ResourceManager.GetString("①957", resourceCulture);
            }
        }
        
        internal static string _958 {
            get {
                return ResourceManager.GetString("①958", resourceCulture);
            }
        }
        
        internal static string _959 {
            get {
                return ResourceManager.GetString("①959", resourceCulture);
            }
        }
        
        internal static string _96 {
            get {
                return ResourceManager.GetString("①96", resourceCulture);
            }
        }
        
        internal static string _960 {
            get {
                return ResourceManager.GetString("①960", resourceCulture);
            }
        }
        
        internal static string _961 {
            get {
                return ResourceManager.GetString("①961", resourceCulture);
            }
        }
        
        internal static string _962 {
            get {
                return ResourceManager.GetString("①962", resourceCulture);
            }
        }
        
        internal static string _963 {
            get {
                return ResourceManager.GetString("①963", resourceCulture);
            }
        }
        
        internal static string _964 {
            get {
                return ResourceManager.GetString("①964", resourceCulture);
            }
        }
        
        internal static string _965 {
            get {
                return ResourceManager.GetString("①965", resourceCulture);
            }
        }
        
        internal static string _966 {
            get {
                return ResourceManager.GetString("①966", resourceCulture);
            }
        }
        
        internal static string _967 {
            get {
                return ResourceManager.GetString("①967", resourceCulture);
            }
        }
        
        internal static string _968 {
            get {
                return ResourceManager.GetString("①968", resourceCulture);
            }
        }
        
        internal static string _969 {
            get {
                return ResourceManager.GetString("①969", resourceCulture);
            }
        }
        
        internal static string _97 {
            get {
                return ResourceManager.GetString("①97", resourceCulture);
            }
        }
        
        internal static string _970 {
            get {
                return ResourceManager.GetString("①970", resourceCulture);
            }
        }
        
        internal static string _971 {
            get {
                return ResourceManager.GetString("①971", resourceCulture);
            }
        }
        
        internal static string _972 {
            get {
                return ResourceManager.GetString("①972", resourceCulture);
            }
        }
        
        internal static string _973 {
            get {
                return ResourceManager.GetString("①973", resourceCulture);
            }
        }
        
        internal static string _974 {
            get {
                return ResourceManager.GetString("①974", resourceCulture);
            }
        }
        
        internal static string _975 {
            get {
                return ResourceManager.GetString("①975", resourceCulture);
            }
        }
        
        internal static string _976 {
            get {
                return ResourceManager.GetString("①976", resourceCulture);
            }
        }
        
        internal static string _977 {
            get {
                return ResourceManager.GetString("①977", resourceCulture);
            }
        }
        
        internal static string _978 {
            get {
                return ResourceManager.GetString("①978", resourceCulture);
            }
        }
        
        internal static string _979 {
            get {
                return ResourceManager.GetString("①979", resourceCulture);
            }
        }
        
        internal static string _98 {
            get {
                return ResourceManager.GetString("①98", resourceCulture);
            }
        }
        
        internal static string _980 {
            get {
                return ResourceManager.GetString("①980", resourceCulture);
            }
        }
        
        internal static string _981 {
            get {
                return ResourceManager.GetString("①981", resourceCulture);
            }
        }
        
        internal static string _982 {
            get {
                return ResourceManager.GetString("①982", resourceCulture);
            }
        }
        
        internal static string _983 {
            get {
                return ResourceManager.GetString("①983", resourceCulture);
            }
        }
        
        internal static string _984 {
            get {
                return ResourceManager.GetString("①984", resourceCulture);
            }
        }
        
        internal static string _985 {
            get {
                return ResourceManager.GetString("①985", resourceCulture);
            }
        }
        
        internal static string _986 {
            get {
                return ResourceManager.GetString("①986", resourceCulture);
            }
        }
        
        internal static string _987 {
            get {
                return ResourceManager.GetString("①987", resourceCulture);
            }
        }
        
        internal static string _988 {
            get {
                return ResourceManager.GetString("①988", resourceCulture);
            }
        }
        
        internal static string _989 {
            get {
                return ResourceManager.GetString("①989", resourceCulture);
            }
        }
        
        internal static string _99 {
            get {
                return ResourceManager.GetString("①99", resourceCulture);
            }
        }
        
        internal static string _990 {
            get {
                return ResourceManager.GetString("①990", resourceCulture);
            }
        }
        
        internal static string _991 {
            get {
                return ResourceManager.GetString("①991", resourceCulture);
            }
        }
        
        internal static string _992 {
            get {
                return ResourceManager.GetString("①992", resourceCulture);
            }
        }
        
        internal static string _993 {
            get {
                return ResourceManager.GetString("①993", resourceCulture);
            }
        }
        
        internal static string _994 {
            get {
                return ResourceManager.GetString("①994", resourceCulture);
            }
        }
        
        internal static string _995 {
            get {
                return ResourceManager.GetString("①995", resourceCulture);
            }
        }
        
        internal static string _996 {
            get {
                return ResourceManager.GetString("①996", resourceCulture);
            }
        }
        
        internal static string _997 {
            get {
                return ResourceManager.GetString("①997", resourceCulture);
            }
        }
        
        internal static string _998 {
            get {
                return ResourceManager.GetString("①998", resourceCulture);
            }
        }
        
        internal static string _999 {
            get {
                return ResourceManager.GetString("①999", resourceCulture);
            }
        }
    }
}
