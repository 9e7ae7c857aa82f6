namespace ValbeRel {
    internal partial class MultiLang {
        
        internal static string _662 {
            get {
                return ResourceManager.GetString("阗", resourceCulture);
            }
        }
        
        internal static string _663 {
            get {
                return ResourceManager.GetString("闂", resourceCulture);
            }
        }
        
        internal static string _664 {
            get {
                return ResourceManager.GetString("随", resourceCulture);
            }
        }
        
        internal static string _665 {
            get {
                return ResourceManager.GetString("隐", resourceCulture);
            }
        }
        
        internal static string _666 {
            get {
                return ResourceManager.GetString("雄", resourceCulture);
            }
        }
        
        internal static string _667 {
            get {
                return ResourceManager.GetString("难", resourceCulture);
            }
        }
        
        internal static string _668 {
            get {
                return ResourceManager.GetString("霎", resourceCulture);
            }
        }
        
        internal static string _669 {
            get {
                return ResourceManager.GetString("穑", resourceCulture);
            }
        }
        
        internal static string _67 {
            get {
                return ResourceManager.GetString("̤", resourceCulture);
            }
        }
        
        internal static string _670 {
            get {
                return ResourceManager.GetString("闳", resourceCulture);
            }
        }
        
        internal static string _671 {
            get {
                return ResourceManager.GetString("闵", resourceCulture);
            }
        }
        
        internal static string _672 {
            get {
                return ResourceManager.GetString("阙", resourceCulture);
            }
        }
        
        internal static string _673 {
            get {
                return ResourceManager.GetString("闖", resourceCulture);
            }
        }
        
        internal static string _674 {
            get {
                return ResourceManager.GetString("閜", resourceCulture);
            }
        }
        
        internal static string _675 {
            get {
                return ResourceManager.GetString("闝", resourceCulture);
            }
        }
        
        internal static string _676 {
            get {
                return ResourceManager.GetString("阠", resourceCulture);
            }
        }
        
        internal static string _677 {
            get {
                return ResourceManager.GetString("降", resourceCulture);
            }
        }
        
        internal static string _678 {
            get {
                return ResourceManager.GetString("阢", resourceCulture);
            }
        }
        
        internal static string _679 {
            get {
                return ResourceManager.GetString("隅", resourceCulture);
            }
        }
        
        internal static string _68 {
            get {
                return ResourceManager.GetString("缭", resourceCulture);
            }
        }
        
        internal static string _680 {
            get {
                return ResourceManager.GetString("阾", resourceCulture);
            }
        }
        
        internal static string _681 {
            get {
                return ResourceManager.GetString("离", resourceCulture);
            }
        }
        
        internal static string _682 {
            get {
                return ResourceManager.GetString("隂", resourceCulture);
            }
        }
        
        internal static string _683 {
            get {
                return ResourceManager.GetString("隃", resourceCulture);
            }
        }
        
        internal static string _684 {
            get {
                return ResourceManager.GetString("阿", resourceCulture);
            }
        }
        
        internal static string _685 {
            get {
                return ResourceManager.GetString("阽", resourceCulture);
            }
        }
        
        internal static string _686 {
            get {
                return ResourceManager.GetString("陀", resourceCulture);
            }
        }
        
        internal static string _687 {
            get {
                return ResourceManager.GetString("陂", resourceCulture);
            }
        }
        
        internal static string _688 {
            get {
                return ResourceManager.GetString("隆", resourceCulture);
            }
        }
        
        internal static string _689 {
            get {
                return ResourceManager.GetString("隇", resourceCulture);
            }
        }
        
        internal static string _69 {
            get {
                return ResourceManager.GetString("椯", resourceCulture);
            }
        }
        
        internal static string _690 {
            get {
                return ResourceManager.GetString("陌", resourceCulture);
            }
        }
        
        internal static string _691 {
            get {
                return ResourceManager.GetString("隍", resourceCulture);
            }
        }
        
        internal static string _692 {
            get {
                return ResourceManager.GetString("院", resourceCulture);
            }
        }
        
        internal static string _693 {
            get {
                return ResourceManager.GetString("阮", resourceCulture);
            }
        }
        
        internal static string _694 {
            get {
                return ResourceManager.GetString("隖", resourceCulture);
            }
        }
        
        internal static string _695 {
            get {
                return ResourceManager.GetString("陋", resourceCulture);
            }
        }
        
        internal static string _696 {
            get {
                return ResourceManager.GetString("陉", resourceCulture);
            }
        }
        
        internal static string _697 {
            get {
                return ResourceManager.GetString("陊", resourceCulture);
            }
        }
        
        internal static string _698 {
            get {
                return ResourceManager.GetString("陗", resourceCulture);
            }
        }
        
        internal static string _699 {
            get {
                return ResourceManager.GetString("陘", resourceCulture);
            }
        }
        
        internal static string _7 {
            get {
                return ResourceManager.GetString("東", resourceCulture);
            }
        }
        
        internal static string _70 {
            get {
                return ResourceManager.GetString("隸", resourceCulture);
            }
        }
        
        internal static string _700 {
            get {
                return ResourceManager.GetString("陚", resourceCulture);
            }
        }
        
        internal static string _701 {
            get {
                return ResourceManager.GetString("隝", resourceCulture);
            }
        }
        
        internal static string _702 {
            get {
                return ResourceManager.GetString("隞", resourceCulture);
            }
        }
        
        internal static string _703 {
            get {
                return ResourceManager.GetString("隟", resourceCulture);
            }
        }
        
        internal static string _704 {
            get {
                return ResourceManager.GetString("陛", resourceCulture);
            }
        }
        
        internal static string _705 {
            get {
                return ResourceManager.GetString("陌", resourceCulture);
            }
        }
        
        internal static string _706 {
            get {
                return ResourceManager.GetString("院", resourceCulture);
            }
        }
        
        internal static string _707 {
            get {
                return ResourceManager.GetString("陎", resourceCulture);
            }
        }
        
        internal static string _708 {
            get {
                return ResourceManager.GetString("隣", resourceCulture);
            }
        }
        
        internal static string _709 {
            get {
                return ResourceManager.GetString("陜", resourceCulture);
            }
        }
        
        internal static string _71 {
            get {
                return ResourceManager.GetString("洝", resourceCulture);
            }
        }
        
        internal static string _710 {
            get {
                return ResourceManager.GetString("际", resourceCulture);
            }
        }
        
        internal static string _711 {
            get {
                return ResourceManager.GetString("陝", resourceCulture);
            }
        }
        
        internal static string _712 {
            get {
                return ResourceManager.GetString("陙", resourceCulture);
            }
        }
        
        internal static string _713 {
            get {
                return ResourceManager.GetString("陜", resourceCulture);
            }
        }
        
        internal static string _714 {
            get {
                return ResourceManager.GetString("陞", resourceCulture);
            }
        }
        
        internal static string _715 {
            get {
                return ResourceManager.GetString("隟", resourceCulture);
            }
        }
        
        internal static string _716 {
            get {
                return ResourceManager.GetString("陰", resourceCulture);
            }
        }
        
        internal static string _717 {
            get {
                return ResourceManager.GetString("隸", resourceCulture);
            }
        }
        
        internal static string _718 {
            get {
                return ResourceManager.GetString("隶", resourceCulture);
            }
        }
        
        internal static string _719 {
            get {
                return ResourceManager.GetString("険", resourceCulture);
            }
        }
        
        internal static string _72 {
            get {
                return ResourceManager.GetString("陇", resourceCulture);
            }
        }
        
        internal static string _720 {
            get {
                return ResourceManager.GetString("陡", resourceCulture);
            }
        }
        
        internal static string _721 {
            get {
                return ResourceManager.GetString("隔", resourceCulture);
            }
        }
        
        internal static string _722 {
            get {
                return ResourceManager.GetString("陣", resourceCulture);
            }
        }
        
        internal static string _723 {
            get {
                return ResourceManager.GetString("陧", resourceCulture);
            }
        }
        
        internal static string _724 {
            get {
                return ResourceManager.GetString("险", resourceCulture);
            }
        }
        
        internal static string _725 {
            get {
                return ResourceManager.GetString("隕", resourceCulture);
            }
        }
        
        internal static string _726 {
            get {
                return ResourceManager.GetString("陃", resourceCulture);
            }
        }
        
        internal static string _727 {
            get {
                return ResourceManager.GetString("陏", resourceCulture);
            }
        }
        
        internal static string _728 {
            get {
                return ResourceManager.GetString("陑", resourceCulture);
            }
        }
        
        internal static string _729 {
            get {
                return ResourceManager.GetString("陓", resourceCulture);
            }
        }
        
        internal static string _73 {
            get {
                return ResourceManager.GetString("闁", resourceCulture);
            }
        }
        
        internal static string _730 {
            get {
                return ResourceManager.GetString("阻", resourceCulture);
            }
        }
        
        internal static string _731 {
            get {
                return ResourceManager.GetString("阼", resourceCulture);
            }
        }
        
        internal static string _732 {
            get {
                return ResourceManager.GetString("降", resourceCulture);
            }
        }
        
        internal static string _733 {
            get {
                return ResourceManager.GetString("阽", resourceCulture);
            }
        }
        
        internal static string _734 {
            get {
                return ResourceManager.GetString("陾", resourceCulture);
            }
        }
        
        internal static string _735 {
            get {
                return ResourceManager.GetString("陿", resourceCulture);
            }
        }
        
        internal static string _736 {
            get {
                return ResourceManager.GetString("隀", resourceCulture);
            }
        }
        
        internal static string _737 {
            get {
                return ResourceManager.GetString("隁", resourceCulture);
            }
        }
        
        internal static string _738 {
            get {
                return ResourceManager.GetString("隄", resourceCulture);
            }
        }
        
        internal static string _739 {
            get {
                return ResourceManager.GetString("隅", resourceCulture);
            }
        }
        
        internal static string _74 {
            get {
                return ResourceManager.GetString("溸", resourceCulture);
            }
        }
        
        internal static string _740 {
            get {
                return ResourceManager.GetString("陰", resourceCulture);
            }
        }
        
        internal static string _741 {
            get {
                return ResourceManager.GetString("隻", resourceCulture);
            }
        }
        
        internal static string _742 {
            get {
                return ResourceManager.GetString("隚", resourceCulture);
            }
        }
        
        internal static string _743 {
            get {
                return ResourceManager.GetString("陹", resourceCulture);
            }
        }
        
        internal static string _744 {
            get {
                return ResourceManager.GetString("隙", resourceCulture);
            }
        }
        
        internal static string _745 {
            get {
                return ResourceManager.GetString("際", resourceCulture);
            }
        }
        
        internal static string _746 {
            get {
                return ResourceManager.GetString("隭", resourceCulture);
            }
        }
        
        internal static string _747 {
            get {
                return ResourceManager.GetString("隑", resourceCulture);
            }
        }
        
        internal static string _748 {
            get {
                return ResourceManager.GetString("隒", resourceCulture);
            }
        }
        
        internal static string _749 {
            get {
                return ResourceManager.GetString("隓", resourceCulture);
            }
        }
        
        internal static string _75 {
            get {
                return ResourceManager.GetString("忧", resourceCulture);
            }
        }
        
        internal static string _750 {
            get {
                return ResourceManager.GetString("隱", resourceCulture);
            }
        }
        
        internal static string _751 {
            get {
                return ResourceManager.GetString("隴", resourceCulture);
            }
        }
        
        internal static string _752 {
            get {
                return ResourceManager.GetString("隳", resourceCulture);
            }
        }
        
        internal static string _753 {
            get {
                return ResourceManager.GetString("陜", resourceCulture);
            }
        }
        
        internal static string _754 {
            get {
                return ResourceManager.GetString("陷", resourceCulture);
            }
        }
        
        internal static string _755 {
            get {
                return ResourceManager.GetString("余", resourceCulture);
            }
        }
        
        internal static string _756 {
            get {
                return ResourceManager.GetString("隁", resourceCulture);
            }
        }
        
        internal static string _757 {
            get {
                return ResourceManager.GetString("陪", resourceCulture);
            }
        }
        
        internal static string _758 {
            get {
                return ResourceManager.GetString("単", resourceCulture);
            }
        }
        
        internal static string _759 {
            get {
                return ResourceManager.GetString("陶", resourceCulture);
            }
        }
        
        internal static string _76 {
            get {
                return ResourceManager.GetString("怸", resourceCulture);
            }
        }
        
        internal static string _760 {
            get {
                return ResourceManager.GetString("陸", resourceCulture);
            }
        }
        
        internal static string _761 {
            get {
                return ResourceManager.GetString("陳", resourceCulture);
            }
        }
        
        internal static string _762 {
            get {
                return ResourceManager.GetString("隞", resourceCulture);
            }
        }
        
        internal static string _763 {
            get {
                return ResourceManager.GetString("隚", resourceCulture);
            }
        }
        
        internal static string _764 {
            get {
                return ResourceManager.GetString("际", resourceCulture);
            }
        }
        
        internal static string _765 {
            get {
                return ResourceManager.GetString("陋", resourceCulture);
            }
        }
        
        internal static string _766 {
            get {
                return ResourceManager.GetString("院", resourceCulture);
            }
        }
        
        internal static string _767 {
            get {
                return ResourceManager.GetString("陵", resourceCulture);
            }
        }
        
        internal static string _768 {
            get {
                return ResourceManager.GetString("陴", resourceCulture);
            }
        }
        
        internal static string _769 {
            get {
                return ResourceManager.GetString("隡", resourceCulture);
            }
        }
        
        internal static string _77 {
            get {
                return ResourceManager.GetString("忞", resourceCulture);
            }
        }
        
        internal static string _770 {
            get {
                return ResourceManager.GetString("陂", resourceCulture);
            }
        }
        
        internal static string _771 {
            get {
                return ResourceManager.GetString("陨", resourceCulture);
            }
        }
        
        internal static string _772 {
            get {
                return ResourceManager.GetString("陱", resourceCulture);
            }
        }
        
        internal static string _773 {
            get {
                return ResourceManager.GetString("隺", resourceCulture);
            }
        }
        
        internal static string _774 {
            get {
                return ResourceManager.GetString("陻", resourceCulture);
            }
        }
        
        internal static string _775 {
            get {
                return ResourceManager.GetString("陼", resourceCulture);
            }
        }
        
        internal static string _776 {
            get {
                return ResourceManager.GetString("隽", resourceCulture);
            }
        }
        
        internal static string _777 {
            get {
                return ResourceManager.GetString("难", resourceCulture);
            }
        }
        
        internal static string _778 {
            get {
                return ResourceManager.GetString("隿", resourceCulture);
            }
        }
        
        internal static string _779 {
            get {
                return ResourceManager.GetString("雀", resourceCulture);
            }
        }
        
        internal static string _78 {
            get {
                return ResourceManager.GetString("忞", resourceCulture);
            }
        }
        
        internal static string _780 {
            get {
                return ResourceManager.GetString("雁", resourceCulture);
            }
        }
        
        internal static string _781 {
            get {
                return ResourceManager.GetString("雂", resourceCulture);
            }
        }
        
        internal static string _782 {
            get {
                return ResourceManager.GetString("雃", resourceCulture);
            }
        }
        
        internal static string _783 {
            get {
                return ResourceManager.GetString("雄", resourceCulture);
            }
        }
        
        internal static string _784 {
            get {
                return ResourceManager.GetString("雅", resourceCulture);
            }
        }
        
        internal static string _785 {
            get {
                return ResourceManager.GetString("雐", resourceCulture);
            }
        }
        
        internal static string _786 {
            get {
                return ResourceManager.GetString("雏", resourceCulture);
            }
        }
        
        internal static string _787 {
            get {
                return ResourceManager.GetString("雎", resourceCulture);
            }
        }
        
        internal static string _788 {
            get {
                return ResourceManager.GetString("雍", resourceCulture);
            }
        }
        
        internal static string _789 {
            get {
                return ResourceManager.GetString("雌", resourceCulture);
            }
        }
        
        internal static string _79 {
            get {
                return ResourceManager.GetString("緭", resourceCulture);
            }
        }
        
        internal static string _790 {
            get {
                return ResourceManager.GetString("790", resourceCulture);
            }
        }
        
        internal static string _791 {
            get {
                return ResourceManager.GetString("791", resourceCulture);
            }
        }
        
        internal static string _792 {
            get {
                return ResourceManager.GetString("792", resourceCulture);
            }
        }
        
        internal static string _793 {
            get {
                return ResourceManager.GetString("793", resourceCulture);
            }
        }
        
        internal static string _794 {
            get {
                return ResourceManager.GetString("794", resourceCulture);
            }
        }
        
        internal static string _795 {
            get {
                return ResourceManager.GetString("795", resourceCulture);
            }
        }
        
        internal static string _796 {
            get {
                return ResourceManager.GetString("796", resourceCulture);
            }
        }
        
        internal static string _797 {
            get {
                return ResourceManager.GetString("797", resourceCulture);
            }
        }
        
        internal static string _798 {
            get {
                return ResourceManager.GetString("798", resourceCulture);
            }
        }
    }
}
