/*
 * A response envelope whose Data is a List of T.
 */
namespace Jalrinix.HertzbeatSdk.Shared.Dtos;

public class HertzbeatListResponseDto<T> :
    HertzbeatResponseDto<List<T>>
     where T : class
{

}
