/*
 * A generic response envelope holding Code, Msg and Data. Success means Code equals 0, so any
 * nonzero code, such as 500, makes IsSuccessed false. The non-generic subclass fixes T to object.
 */
namespace Jalrinix.HertzbeatSdk.Shared.Dtos;

public class HertzbeatResponseDto<T> where T : class
{
    public HertzbeatResponseDto()
    {

    }

    /// <summary>
    /// Code defaults to 0, so a response built from data alone reports IsSuccessed as true.
    /// </summary>
    public HertzbeatResponseDto(T data, string? msg = null, int code = 0)
    {
        Code = code;
        Msg = msg;
        Data = data;
    }

    /// <summary>
    /// Virtual, so a subclass can redefine what counts as success.
    /// </summary>
    public virtual bool IsSuccessed => Code == 0;

    public int Code { get; set; }
    public string? Msg { get; set; }

    public T? Data { get; set; }
}

public class HertzbeatResponseDto :
    HertzbeatResponseDto<object>
{
    public HertzbeatResponseDto()
    {
    }

    public HertzbeatResponseDto(
        object data,
        string? msg = null,
        int code = 0) : base(
            data,
            msg,
            code)
    {
    }
}
