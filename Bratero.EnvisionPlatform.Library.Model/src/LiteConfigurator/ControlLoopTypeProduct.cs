/*
 * Holds the product attached to a control loop type: its id, name and caption, the configuration
 * and product type ids, the two analog input tag names, the output tag name and a live data
 * string. It can be built empty, in full, or with just id and name, and every setter notifies
 * listeners through PropertyChanged after storing the value.
 */
using System.ComponentModel;

namespace Bratero.EnvisionPlatform.Library.Model.LiteConfigurator
{
  public class ControlLoopTypeProduct : INotifyPropertyChanged
  {
    private string productName;
    private string productNameCaption;
    private string analogInputTagName1;
    private string analogInputTagName2;
    private string outputTagName;
    private int productId;
    private int configurationId;
    private string productTypeId;
    private string liveData;

    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(string name)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null)
      {
        handler(this, new PropertyChangedEventArgs(name));
      }
    }

    public ControlLoopTypeProduct()
    {
    }

    /// <summary>
    /// Fills every field except ProductNameCaption, which stays null until set directly.
    /// </summary>
    public ControlLoopTypeProduct(int recordNumber, string analogInputTagName1, string analogInputTagName2, string outputTagName, int productId, int configurationId, string productName, string productTypeId, string liveData)
    {
      this.AnalogInputTagName1 = analogInputTagName1;
      this.AnalogInputTagName2 = analogInputTagName2;
      this.OutputTagName = outputTagName;
      this.ProductId = productId;
      this.ConfigurationId = configurationId;
      this.ProductName = productName;
      this.ProductTypeId = productTypeId;
      this.LiveData = liveData;
    }

    /// <summary>
    /// Sets only ProductId and ProductName; the tag names, ProductTypeId, ProductNameCaption and
    /// LiveData stay null and ConfigurationId stays 0.
    /// </summary>
    public ControlLoopTypeProduct(int productid, string productName)
    {
      this.ProductId = productid;
      this.ProductName = productName;
    }


    public string ProductName
    {
      get
      {
        return this.productName;
      }
      set
      {
        this.productName = value;
        this.OnPropertyChanged("ProductName");
      }
    }

    public string ProductNameCaption
    {
      get
      {
        return this.productNameCaption;
      }
      set
      {
        this.productNameCaption = value;
        this.OnPropertyChanged("ProductNameCaption");
      }
    }

    public string AnalogInputTagName1
    {
      get
      {
        return this.analogInputTagName1;
      }
      set
      {
        this.analogInputTagName1 = value;
        this.OnPropertyChanged("AnalogInputTagName1");
      }
    }

    public string AnalogInputTagName2
    {
      get
      {
        return this.analogInputTagName2;
      }
      set
      {
        this.analogInputTagName2 = value;
        this.OnPropertyChanged("AnalogInputTagName2");
      }
    }

    public string OutputTagName
    {
      get
      {
        return this.outputTagName;
      }
      set
      {
        this.outputTagName = value;
        this.OnPropertyChanged("OutputTagName");
      }
    }

    /// <summary>
    /// ProductId and ConfigurationId are int, so an unset value reads as 0 rather than null; this
    /// property alone cannot tell an unset id from a real id of 0.
    /// </summary>
    public int ProductId
    {
      get
      {
        return this.productId;
      }
      set
      {
        this.productId = value;
        this.OnPropertyChanged("ProductId");
      }
    }

    public int ConfigurationId
    {
      get
      {
        return this.configurationId;
      }
      set
      {
        this.configurationId = value;
        this.OnPropertyChanged("ConfigurationId");
      }
    }

    public string ProductTypeId
    {
      get
      {
        return this.productTypeId;
      }
      set
      {
        this.productTypeId = value;
        this.OnPropertyChanged("ProductTypeId");
      }
    }

    /// <summary>
    /// LiveData is kept as a string exactly as given; nothing here parses or checks it, so readers
    /// must convert it themselves.
    /// </summary>
    public string LiveData
    {
      get
      {
        return this.liveData;
      }
      set
      {
        this.liveData = value;
        this.OnPropertyChanged("LiveData");
      }
    }
  }
}
