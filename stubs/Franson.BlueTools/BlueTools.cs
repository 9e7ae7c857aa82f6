// Stand-in for Franson BlueTools written from the program's callers: the local radio, whose discovery finds no remote device.
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Franson.BlueTools
{
    public class License
    {
        // No licence key is accepted.
        public string LicenseKey
        {
            set { throw new System.ComponentModel.LicenseException(typeof(License)); }
        }
    }

    public class Manager
    {
        private static Manager s_Manager;
        private Network[] m_Networks = new Network[] { new Network() };

        public static Manager GetManager()
        {
            if (s_Manager == null)
            {
                s_Manager = new Manager();
            }
            return s_Manager;
        }

        public Control Parent { get; set; }

        public Network[] Networks
        {
            get { return m_Networks; }
        }

        // The next GetManager starts a new manager.
        public void Dispose()
        {
            s_Manager = null;
        }
    }

    public class Address
    {
        private string m_Address;

        public Address(string address)
        {
            m_Address = address;
        }

        public override string ToString()
        {
            return m_Address;
        }
    }

    public enum ServiceType
    {
        SerialPort,
    }

    public class Service
    {
    }

    public class RemoteService : Service
    {
        /// <summary>
        /// This property is never assigned, so this stub always gives null. BlueTools instead gives
        /// the stream to the connected service here.
        /// </summary>
        public Stream Stream { get; }
    }

    // The stream and read results of an open service link.
    public abstract class ServiceStream : Stream
    {
    }

    public abstract class BlueToolsAsyncResult : IAsyncResult
    {
        public abstract byte[] Buffer { get; }
        public abstract object AsyncState { get; }
        public abstract WaitHandle AsyncWaitHandle { get; }
        public abstract bool CompletedSynchronously { get; }
        public abstract bool IsCompleted { get; }
    }

    public class Device
    {
        public Device(string name, Address address)
        {
            Name = name;
            Address = address;
        }

        public string Name { get; private set; }
        public Address Address { get; private set; }
    }

    public class RemoteDevice : Device
    {
        public RemoteDevice(string name, Address address) : base(name, address)
        {
            Services = new Service[0];
        }

        public Service[] Services { get; private set; }

        // No device answers, so bonding fails and no service is found.
        public bool Bond(string pin)
        {
            return false;
        }

        public Service[] DiscoverServices(ServiceType type)
        {
            Services = new Service[0];
            return Services;
        }
    }

    public class Network
    {
        private Device[] m_Devices = new Device[0];

        public Network()
        {
            Server = new Device(Environment.MachineName, new Address(""));
        }

        public Device Server { get; private set; }

        public Device[] Devices
        {
            get { return m_Devices; }
        }

        // No remote device is in range.
        public Device[] DiscoverDevices()
        {
            m_Devices = new Device[0];
            return m_Devices;
        }

        public RemoteDevice ConnectDevice(Address address, string name)
        {
            return new RemoteDevice(name, address);
        }
    }
}
