/*
 * Settable implementation of the response interface that the client fills; Api_Basarili is
 * read-only through the interface but writable here.
 */
namespace FennoLix.RestApi
{
    public class RestApiServiceResponse<T> : IApiResponse<T>
    {
        public bool Api_Basarili { get; set; }

        public bool Basarili { get; set; }
        public bool Api_ServisHatasi { get; set; }
        public int Api_HataKodu { get; set; }
        public string Api_HataMesaji { get; set; }
        public string Api_Response { get; set; }




        public T OkcResponse { get; set; }
    }
}
