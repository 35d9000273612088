using System;

namespace UpdateUtil.Services
{
    /// <summary>
    /// Passes the event arguments of the Service OnError,OnComplete and OnProgress.
    /// </summary>
    public class ServiceEventArgs : EventArgs
    {
        /// <summary>
        /// All fields are set only in the constructor and have no setters, so each instance is
        /// read-only once it is created.
        /// </summary>
        private ServiceError serviceError;

        private ServiceType serviceType;

        /// <summary>
        /// Its runtime type depends on the service type, so consumers must check ServiceType before
        /// casting.
        /// </summary>
        private object data;

        private string productId;

        /// <summary>
        /// Creates the event args.
        /// </summary>
        /// <param name="serviceError">The service error.</param>
        /// <param name="serviceType">The service type.</param>
        /// <param name="data">The data like an IList or a certain string. See <see cref="ServiceType"/></param>
        /// <param name="productId">The product id.</param>
        public ServiceEventArgs(ServiceError serviceError, ServiceType serviceType, object data, string productId)
        {
            this.serviceError = serviceError;
            this.serviceType = serviceType;
            this.data = data;
            // No argument is checked. A null productId is kept as it is and comes back from
            // ProductId unchanged.
            this.productId = productId;
        }

        /// <summary>
        /// The service error.
        /// </summary>
        public ServiceError Error
        {
            get
            {
                return serviceError;
            }
        }

        /// <summary>
        /// The service type.
        /// </summary>
        public ServiceType ServiceType
        {
            get
            {
                return serviceType;
            }
        }

        /// <summary>
        /// The data like an IList or a certain string. See <see cref="ServiceType"/>
        /// </summary>
        public object Data
        {
            get
            {
                // The same reference that was passed to the constructor is returned. If it is a
                // mutable list, changes by any handler are seen by every other handler.
                return data;
            }
        }

        /// <summary>
        /// The product id. (May be null)
        /// </summary>
        public string ProductId
        {
            get
            {
                return productId;
            }
        }
    }
}
