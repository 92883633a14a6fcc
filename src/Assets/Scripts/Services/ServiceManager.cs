/*
 * Gives a single lazily created ServiceManager that keeps one object per type. GetService<T>
 * builds a T with its parameterless constructor on the first request and returns that same object
 * afterwards, so calling GetService<AudioService>() twice yields one AudioService.
 */
using System;
using System.Collections.Generic;

namespace calvolor.services
{
    public class ServiceManager
    {
        private static ServiceManager _instance;

        private readonly Dictionary<Type, object> _services = new Dictionary<Type, object>();

        public static ServiceManager GetInstance()
        {
            if (_instance == null)
            {
                _instance = new ServiceManager();
            }
            return _instance;
        }

        public T GetService<T>() where T : new()
        {
            if (!_services.TryGetValue(typeof(T), out object service))
            {
                service = new T();
                _services.Add(typeof(T), service);
            }
            return (T)service;
        }
    }
}
