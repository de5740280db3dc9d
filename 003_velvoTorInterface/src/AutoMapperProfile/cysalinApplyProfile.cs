using AutoMapper;
using velvoTor.Domain;
using velvoTor.Domain.DTOs;

namespace velvoTor.Interface.AutoMapperProfile
{
    public class cysalinApplyProfile : Profile
    {
        protected override void Configure()
        {
            // Both directions are registered because AutoMapper maps only the direction that was
            // configured.
            Mapper.CreateMap<cysalinApply, cysalinApplyDTO >();
            Mapper.CreateMap<cysalinApplyDTO, cysalinApply>();
        }
    }
}
