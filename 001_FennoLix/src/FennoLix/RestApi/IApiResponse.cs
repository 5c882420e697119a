/*
 * Describes the result of one REST call: success flags, status code, error text and raw body, plus
 * the deserialized payload in the generic form.
 */
namespace FennoLix.RestApi
{
    public interface IApiResponse
    {
        bool Basarili { get; set; }
        bool Api_Basarili { get; }
        int Api_HataKodu { get; set; }
        string Api_HataMesaji { get; set; }
        bool Api_ServisHatasi { get; set; }
        string Api_Response { get; set; }
    }

    public interface IApiResponse<T> : IApiResponse
    {

        T OkcResponse { get; set; }
    }
}
