using System.Collections.Generic;
using System.Data;
using BLL.Interface;

namespace Holders
{
}
