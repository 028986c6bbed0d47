// Stand-in for the maker's PELBETOR.Entity enums and models, only what HosServices uses.

namespace PELBETOR.Entity.Enum.Hos
{
    /// <summary>
    /// Kinds of data sending. Each member name makes its sender's exe name
    /// ("PELBETOR.Send" + name + ".exe").
    /// </summary>
    public enum v_Gui
    {
        BHXH_CHECKIN,
        BHXH_GUIELOGBORDERMAU,
        DONGBOBHXH,
        DONGBOYTE,
        DONGBOPACS,
        CheckIn4750,
        HosoXML4750
    }
}

namespace PELBETOR.Entity.Enum.Lib
{
    /// <summary>
    /// Which answer of XMsgBox.Ques has the focus and is taken on timeout: def1 "Có", def2 "Không".
    /// </summary>
    public enum QuesFocus
    {
        def1,
        def2
    }

    /// <summary>
    /// State of a Windows service as ClsWinServices reports it.
    /// </summary>
    public enum ServiceState
    {
        notfound,
        run,
        rest,
        stop,
        pending
    }
}

namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// System key V_GUITUDONG_CHECKIN: whether check-ins are sent automatically.
    /// </summary>
    public enum V_GUITUDONG_CHECKIN
    {
        KhongGui = 0,
        CoGuiTuDongHienThi = 1
    }

    /// <summary>
    /// System key V_GUITUDONG_HOSO: whether records are sent automatically.
    /// </summary>
    public enum V_GUITUDONG_HOSO
    {
        KhongGui = 0,
        CoGuiTuDongHienThi = 1
    }
}

namespace PELBETOR.Entity.Model
{
    /// <summary>
    /// The hospital's options for sending to the social insurance (BHXH) gateway.
    /// </summary>
    public class OptionBHXH
    {
        public PELBETOR.Entity.HosBHXH.V_GUITUDONG_CHECKIN V_GUITUDONG_CHECKIN { get; set; }
        public PELBETOR.Entity.HosBHXH.V_GUITUDONG_HOSO V_GUITUDONG_HOSO { get; set; }
    }
}
